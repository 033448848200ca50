/*
 * Builds the style and layer setup of a DrawingDocument, plus the headers and outline group that
 * refer into it. Each CreateF6x overload makes a new document and registers four width-1 line
 * styles in a fixed order: Solid, Dot, Dash, DashDot. It then adds one, two or three named layers,
 * each with its own palette colour. The header helpers later find those layers again by the same
 * name strings through FindLayerId, so the names are the only link between creation and use. If a
 * header helper runs before CreateF6x has added the matching layer, the lookup has no layer of
 * that name to find. GetGroupID_Outline likewise finds the outline group purely by its name.
 */
using SteelFrame;
using LStyle = SteelFrame.DrawingDocument.DocumentTypes.LStyle;
using Layer = SteelFrame.DrawingDocument.DocumentTypes.Layer;
using CPallet = SteelFrame.DrawingDocument.DocumentTypes.CPallet;
using Group = SteelFrame.DrawingDocument.DocumentTypes.Group;
using FHeader = SteelFrame.DrawingDocument.DocumentTypes.FHeader;

namespace LN
{
	
	public partial class MasterDataStore
	{


		//================================================================================================================
		/// <summary>
		/// PartsExProc
		/// </summary>
		//================================================================================================================
		public static partial class PartsExProc
		{


            //================================================================================================================
            /// <summary>
            /// 作成
            /// </summary>
            /// <param name="vusrColor_Outline">入力：外周線色</param>
            //================================================================================================================
            public static void CreateF6x(out DrawingDocument robj_zSFF6x, global::System.Drawing.Color vusrColor_Outline)
            {

                // The out parameter is assigned first, so each call starts from a newly
                // constructed document and replaces whatever the caller's variable held.
                robj_zSFF6x = new DrawingDocument();

                //──────────────────────────────────
                #region  .線種
                int lngLStyle_ID;

                LStyle objLStyle;

                // Each style is a new LStyle object, so reassigning objLStyle for the next style
                // leaves the ones already added untouched.
                objLStyle = new LStyle();
                objLStyle.Name = "Solid";
                objLStyle.Kind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid;
                objLStyle.Width = 1;
                // Only the Solid style's ID, returned by Real.Add, is kept, and the outline layer
                // below refers to it.
                lngLStyle_ID = robj_zSFF6x.Real.Add(ref objLStyle);

                objLStyle = new LStyle();
                objLStyle.Name = "Dot";
                objLStyle.Kind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot;
                objLStyle.Width = 1;
                // Dot, Dash and DashDot are added too, giving the same four styles as the other
                // overloads, though no layer in this overload refers to them.
                robj_zSFF6x.Real.Add(ref objLStyle);

                objLStyle = new LStyle();
                objLStyle.Name = "Dash";
                objLStyle.Kind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dash;
                objLStyle.Width = 1;
                robj_zSFF6x.Real.Add(ref objLStyle);

                objLStyle = new LStyle();
                objLStyle.Name = "DashDot";
                objLStyle.Kind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.DashDot;
                objLStyle.Width = 1;
                robj_zSFF6x.Real.Add(ref objLStyle);
                #endregion
                //──────────────────────────────────
                #region  .レイヤ
                Layer objLayer;
                CPallet objCPallet;

                objLayer = new Layer();
                objLayer.Name = "Layer_Outline";
                // The palette entry is added first so that its returned ID can be stored on the
                // layer before the layer itself is added.
                objCPallet = new CPallet();
                objCPallet.Color = vusrColor_Outline;
                objLayer.CPalletID = robj_zSFF6x.Real.Add(ref objCPallet);
                objLayer.LStyleID = lngLStyle_ID;
                // The ID returned for the layer is not kept, because the header helpers look
                // layers up again by name.
                robj_zSFF6x.Real.Add(ref objLayer);
                #endregion
                //──────────────────────────────────

            }
			//================================================================================================================
			/// <summary>
			/// 作成
			/// </summary> 
			/// <param name="vusrColor_Outline">入力：外周線色</param>
			/// <param name="vusrColor_AdditinalFigure">入力：付加図形線色</param>
			//================================================================================================================
			public static void CreateF6x(out DrawingDocument robj_zSFF6x, 
					global::System.Drawing.Color vusrColor_Outline, 
					global::System.Drawing.Color vusrColor_AdditinalFigure)
			{
				
				// Same four styles and outline layer as the one-colour overload, plus a second
				// layer for additional figures.
				robj_zSFF6x = new DrawingDocument();

				//──────────────────────────────────
				#region  .線種
				int lngLStyle_ID;
				int lngLStyle_ID_AdditinalFigure;

				LStyle objLStyle;

				objLStyle = new LStyle();
				objLStyle.Name = "Solid";
				objLStyle.Kind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid;
				objLStyle.Width = 1;
				lngLStyle_ID = robj_zSFF6x.Real.Add(ref objLStyle);

				objLStyle = new LStyle();
				objLStyle.Name = "Dot";
				objLStyle.Kind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot;
				objLStyle.Width = 1;
				// The Dot style's ID is kept so the additional-figure layer uses Dot while the
				// outline layer uses Solid.
				lngLStyle_ID_AdditinalFigure = robj_zSFF6x.Real.Add(ref objLStyle);

				objLStyle = new LStyle();
				objLStyle.Name = "Dash";
				objLStyle.Kind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dash;
				objLStyle.Width = 1;
				robj_zSFF6x.Real.Add(ref objLStyle);

				objLStyle = new LStyle();
				objLStyle.Name = "DashDot";
				objLStyle.Kind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.DashDot;
				objLStyle.Width = 1;
				robj_zSFF6x.Real.Add(ref objLStyle);
				#endregion
				//──────────────────────────────────
				#region  .レイヤ
				Layer objLayer;
				CPallet objCPallet;

				objLayer = new Layer();
				objLayer.Name = "Layer_Outline";
				objCPallet = new CPallet();
				objCPallet.Color = vusrColor_Outline;
				objLayer.CPalletID = robj_zSFF6x.Real.Add(ref objCPallet);
				objLayer.LStyleID = lngLStyle_ID;
				robj_zSFF6x.Real.Add(ref objLayer);

				objLayer = new Layer();
				objLayer.Name = "Layer_AdditinalFigure";
				// Each layer gets its own palette entry, so the two layers carry separate colours
				// even when the caller passes the same colour twice.
				objCPallet = new CPallet();
				objCPallet.Color = vusrColor_AdditinalFigure;
				objLayer.CPalletID = robj_zSFF6x.Real.Add(ref objCPallet);
				objLayer.LStyleID = lngLStyle_ID_AdditinalFigure;
				robj_zSFF6x.Real.Add(ref objLayer);
				#endregion
				//──────────────────────────────────

			}
			//================================================================================================================
			/// <summary>
			/// 作成
			/// </summary> 
			/// <param name="vusrColor_Outline">入力：外周線色</param>
			/// <param name="vusrColor_Inside">入力：内部線色</param>
			/// <param name="vusrColor_AdditinalFigure">入力：付加図形線色</param>
			//================================================================================================================
			public static void CreateF6x(out DrawingDocument robj_zSFF6x, 
					global::System.Drawing.Color vusrColor_Outline, 
					global::System.Drawing.Color vusrColor_Inside, 
					global::System.Drawing.Color vusrColor_AdditinalFigure)
			{

				// Three-layer form: the outline and inside layers both use the Solid style,
				// additional figures use Dot, and each layer has its own palette colour.
				robj_zSFF6x = new DrawingDocument();

				//──────────────────────────────────
				#region  .線種
				int lngLStyle_ID;
				int lngLStyle_ID_AdditinalFigure;

				LStyle objLStyle;

				objLStyle = new LStyle();
				objLStyle.Name = "Solid";
				objLStyle.Kind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid;
				objLStyle.Width = 1;
				lngLStyle_ID = robj_zSFF6x.Real.Add(ref objLStyle);

				objLStyle = new LStyle();
				objLStyle.Name = "Dot";
				objLStyle.Kind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot;
				objLStyle.Width = 1;
				lngLStyle_ID_AdditinalFigure = robj_zSFF6x.Real.Add(ref objLStyle);

				objLStyle = new LStyle();
				objLStyle.Name = "Dash";
				objLStyle.Kind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dash;
				objLStyle.Width = 1;
				robj_zSFF6x.Real.Add(ref objLStyle);

				objLStyle = new LStyle();
				objLStyle.Name = "DashDot";
				objLStyle.Kind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.DashDot;
				objLStyle.Width = 1;
				robj_zSFF6x.Real.Add(ref objLStyle);
				#endregion
				//──────────────────────────────────
				#region  .レイヤ
				Layer objLayer;
				CPallet objCPallet;

				objLayer = new Layer();
				objLayer.Name = "Layer_Outline";
				objCPallet = new CPallet();
				objCPallet.Color = vusrColor_Outline;
				objLayer.CPalletID = robj_zSFF6x.Real.Add(ref objCPallet);
				objLayer.LStyleID = lngLStyle_ID;
				robj_zSFF6x.Real.Add(ref objLayer);

				// Layer_Inside is created only by this overload, so CreateHeader_Inside has a
				// layer to resolve only in documents built here.
				objLayer = new Layer();
				objLayer.Name = "Layer_Inside";
				objCPallet = new CPallet();
				objCPallet.Color = vusrColor_Inside;
				objLayer.CPalletID = robj_zSFF6x.Real.Add(ref objCPallet);
				// This layer shares lngLStyle_ID with the outline layer, so only its palette
				// colour tells the two apart.
				objLayer.LStyleID = lngLStyle_ID;
				robj_zSFF6x.Real.Add(ref objLayer);

				objLayer = new Layer();
				objLayer.Name = "Layer_AdditinalFigure";
				objCPallet = new CPallet();
				objCPallet.Color = vusrColor_AdditinalFigure;
				objLayer.CPalletID = robj_zSFF6x.Real.Add(ref objCPallet);
				objLayer.LStyleID = lngLStyle_ID_AdditinalFigure;
				robj_zSFF6x.Real.Add(ref objLayer);
				#endregion
				//──────────────────────────────────

			}
			//================================================================================================================
			/// <summary>
			/// CreateGroup_Outline
			/// </summary>
			//================================================================================================================
			public static void CreateGroup_Outline(out Group robjGroup)
			{

				// Builds the group object only and does not add it to any document.
				// GetGroupID_Outline can find it by the name Group_Outline only after the caller
				// has added it.
				robjGroup = new Group();
				robjGroup.Name = "Group_Outline";
				robjGroup.Kind = SteelFrame.DrawingDocument.DocumentEnums.GroupKind.Outline;
				
			}
			//================================================================================================================
			/// <summary>
			/// 作成
			/// </summary>
			/// <param name="robjHeader">出力：ヘッダ</param>
			//================================================================================================================
			public static void CreateHeader_Outline(ref DrawingDocument vobj_zSFF6x,
					out FHeader robjHeader)
			{


				//引数初期化
				robjHeader = new FHeader();

				//セット
				robjHeader.Flag = SteelFrame.DrawingDocument.DocumentEnums.DataFlag.New;
				// The header's own palette and line-style IDs stay at 0, and its link to the
				// drawing setup is the layer ID that FindLayerId resolves from the name used in
				// CreateF6x.
				robjHeader.CPalletID = 0;
				robjHeader.LStyleID = 0;
				robjHeader.LayerID = FindLayerId(ref vobj_zSFF6x, "Layer_Outline");
				robjHeader.View = true;
				

			}
			//================================================================================================================
			/// <summary>
			/// 作成
			/// </summary>
			/// <param name="robjHeader">出力：ヘッダ</param>
			//================================================================================================================
			public static void CreateHeader_Inside(ref DrawingDocument vobj_zSFF6x,
					out FHeader robjHeader)
			{

				//引数初期化
				robjHeader = new FHeader();

				//セット
				robjHeader.Flag = SteelFrame.DrawingDocument.DocumentEnums.DataFlag.New;
				robjHeader.CPalletID = 0;
				robjHeader.LStyleID = 0;
				// Looks up Layer_Inside, which only the three-colour CreateF6x overload creates.
				robjHeader.LayerID = FindLayerId(ref vobj_zSFF6x, "Layer_Inside");
				robjHeader.View = true;


			}
			//==========================================
			/// <summary>
			/// 作成
			/// </summary>
			/// <param name="robjFHeader">出力：ヘッダ</param>
			//==========================================
			public static void CreateHeader_AdditinalFigure(ref DrawingDocument vobjF6x,
					out FHeader robjFHeader)
			{
				//引数初期化
				robjFHeader = new FHeader();

				//セット
				robjFHeader.Flag = SteelFrame.DrawingDocument.DocumentEnums.DataFlag.New;
				robjFHeader.CPalletID = 0;
				robjFHeader.LStyleID = 0;
				// This string must match the layer name given in the two- and three-colour
				// CreateF6x overloads; the one-colour overload adds no such layer.
				robjFHeader.LayerID = FindLayerId(ref vobjF6x, "Layer_AdditinalFigure");
				robjFHeader.View = true;
			}

            //================================================================================================================
            /// <summary>
            /// 取得：外周グループID
            /// </summary>
            //================================================================================================================
            public static int GetGroupID_Outline(ref DrawingDocument vobj_zSFF6x)
            {
                // Stays 0 when no group is named Group_Outline, including when the document has no
                // groups at all.
                int lngReturn = 0;

                //グループリストを取得
                for (int i1 = 0; i1 < vobj_zSFF6x.Real.Count_Group; i1++)
                {
                    Group lobjGroup;

                    // Get reads the group at position i1; when it returns false, that index is
                    // skipped and the search goes on.
                    if (vobj_zSFF6x.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType.Index, i1, out lobjGroup))
                    {
                        // Uses string ==, an ordinal, case-sensitive match against the name set by
                        // CreateGroup_Outline.
                        if (lobjGroup.Name == "Group_Outline")
                        {
                            lngReturn = lobjGroup.ID;
                            // Stops at the first match, so if several groups share the name, the
                            // ID of the lowest-index one is returned.
                            break;
                        }
                    }
                }

                return lngReturn;
            }
		}

	}
}
