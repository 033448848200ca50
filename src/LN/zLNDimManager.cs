/*
 * Tracks linear dimensions in a drawing document by their integer ID, grouped under integer
 * levels, and tidies them up in one Compile pass. Callers register IDs with Add and can set
 * per-level compression modes and excluded IDs before calling Compile. Compile first drops IDs the
 * document no longer returns and any emptied levels, then sorts the levels ascending. It measures
 * every dimension along a reference line taken from the first dimension of the lowest level and
 * makes each one run forward along it. It then compresses repeated texts and deletes dimensions
 * that duplicate a lower level's range. Finally it moves text positions so neighbouring labels do
 * not collide, writing every change back through document.Real.Edit or Delete.
 */
using System;
using System.Collections.Generic;

namespace LN
{
	/// <summary>
	/// State lives in levels, levelDimIds, levelCompEx and nonDimIds, all filled by the public
	/// methods. Compile reorders and shrinks these same lists, so Get_DimList, Get_DimLine and
	/// Get_DimSpan called after Compile see the sorted, cleaned result.
	/// </summary>
	public class zLNDimManager
	{
		/// <summary>
		/// Every Get, Edit and Delete goes through this document's Real member, so the manager only
		/// works on dimensions stored in it.
		/// </summary>
		private SteelFrame.DrawingDocument document;

		#region Enums
		public static class Enums
		{
			/// <summary>
			/// Numbering starts at 1, so default(CompLevelEx), which is 0, is not a named member.
			/// Compile treats a level with no entry in levelCompEx as None.
			/// </summary>
			public enum CompLevelEx : byte
			{
				None = 1,
				CompBA_Tag,
				BoltPitch,
				BoltPitch_HoldPs,
				BoltPitch_HoldPe,
			}
		}
		#endregion

		#region Extents
		private static class Extents
		{
			/// <summary>
			/// Holds the start (Min) and end (Max) of a dimension or its text, measured along
			/// Compile's reference line. It is a class, so a Range fetched from a dictionary and
			/// changed also changes the stored entry.
			/// </summary>
			public class Range
			{
				public double Min;
				public double Max;

				public Range()
				{
					this.Min = 0;
					this.Max = 0;
				}
				public Range(double vdblMin, double vdblMax)
				{
					this.Min = vdblMin;
					this.Max = vdblMax;

				}
			}
		}
		#endregion

		/// <summary>
		/// Read by Compile. When true and the text angle would need changing, Compile swaps the
		/// reference line's ends instead and keeps text un-reversed at Position1.
		/// </summary>
		public bool prpDimDirect
		{
			get { return this.dimDirect; }
			set { this.dimDirect = value; }
		}
		/// <summary>
		/// Returns the per-instance override when one is set, otherwise the global
		/// zLNPara.Dimension.FMove default. Compile resolves the move mode the same way.
		/// </summary>
		public zLNPara.Enums.Dimension.FMove prpPara_FMove
		{
			get
			{
				if (this.fmove.HasValue)
				{
					return this.fmove.Value;
				}
				return zLNPara.Dimension.FMove;
			}
			set { this.fmove = value; }
		}
		/// <summary>
		/// Scans every registered level and keeps the largest; an empty manager or all-negative
		/// levels give 0. Example: levels {3, 1, 5} return 5.
		/// </summary>
		public int prpMaxLevel
		{
			get
			{
				int intMaxLevel = 0;

				for (int i = 0; i < this.levels.Count; i++)
				{
					if (intMaxLevel < this.levels[i])
					{
						intMaxLevel = this.levels[i];
					}
				}
				return intMaxLevel;
			}
		}

		/// <summary>
		/// Distinct level numbers in first-Add order until Compile sorts them ascending. Each entry
		/// has a matching key in levelDimIds.
		/// </summary>
		private List<int> levels = new List<int>();
		/// <summary>
		/// Dimension IDs per level. After Compile each list is ordered by start position along the
		/// reference line.
		/// </summary>
		private Dictionary<int, List<int>> levelDimIds = new Dictionary<int, List<int>>();
		/// <summary>
		/// Compression mode per level, set by Set_CompLevelEx and read only by Compile.
		/// </summary>
		private Dictionary<int, Enums.CompLevelEx> levelCompEx = new Dictionary<int, Enums.CompLevelEx>();
		/// <summary>
		/// IDs whose text must not take part in compression; meeting one breaks any run of equal
		/// texts.
		/// </summary>
		private HashSet<int> nonDimIds = new HashSet<int>();
		private bool dimDirect = true;                    //zLNDim作成時の作図向き
		/// <summary>
		/// Null means "use zLNPara.Dimension.FMove".
		/// </summary>
		private zLNPara.Enums.Dimension.FMove? fmove = null;

		/// <summary>
		/// Only the reference is stored; the ref keyword does not let the manager replace the
		/// caller's variable.
		/// </summary>
		public zLNDimManager(ref SteelFrame.DrawingDocument vobj_zSFF6x)
		{
			this.document = vobj_zSFF6x;
		}
		/// <summary>
		/// Copies the level order and gives each level its own new ID list, so changing one
		/// manager's lists does not change the other's. It also copies the compression modes, while
		/// the document comes from the second argument.
		/// </summary>
		public zLNDimManager(zLNDimManager vobjItem, SteelFrame.DrawingDocument vobj_zSFF6x)
			: this(ref vobj_zSFF6x)
		{
			for (int i = 0; i < vobjItem.levels.Count; i++)
			{
				this.levels.Add(vobjItem.levels[i]);
			}
			foreach (KeyValuePair<int, List<int>> pair in vobjItem.levelDimIds)
			{
				this.levelDimIds.Add(pair.Key, new List<int>(pair.Value));
			}
			foreach (KeyValuePair<int, Enums.CompLevelEx> pair in vobjItem.levelCompEx)
			{
				this.levelCompEx.Add(pair.Key, pair.Value);
			}
		}

		/// <summary>
		/// Empties all four collections; dimDirect and fmove keep their values.
		/// </summary>
		public void Clear()
		{
			this.levels.Clear();
			this.levelDimIds.Clear();
			this.levelCompEx.Clear();
			this.nonDimIds.Clear();
		}
		/// <summary>
		/// The first ID for a level creates that level's list and appends the level to levels.
		/// Later IDs for the same level go to the end of the existing list.
		/// </summary>
		public void Add(int vintID, int vintLevel)
		{
			List<int> li_IDAry;

			if (!this.levelDimIds.TryGetValue(vintLevel, out li_IDAry))
			{
				li_IDAry = new List<int>();

				this.levels.Add(vintLevel);
				this.levelDimIds.Add(vintLevel, li_IDAry);
			}
			li_IDAry.Add(vintID);
		}
		/// <summary>
		/// Replaces any earlier mode for the level.
		/// </summary>
		public void Set_CompLevelEx(int vintLevel, Enums.CompLevelEx venmCompEx)
		{
			if (this.levelCompEx.ContainsKey(vintLevel))
			{
				this.levelCompEx[vintLevel] = venmCompEx;
			}
			else
			{
				this.levelCompEx.Add(vintLevel, venmCompEx);
			}
		}
		/// <summary>
		/// Adding an ID that is already present leaves the set unchanged.
		/// </summary>
		public void Add_CompLevelEx_NonDimID(int vintID)
		{
			this.nonDimIds.Add(vintID);
		}
		/// <summary>
		/// Hands out a copy, so callers can change the result without disturbing the stored order.
		/// An unknown level yields an empty list rather than null.
		/// </summary>
		public void Get_DimList(int vintLevel, out List<int> rcolDimID)
		{
			if (this.levelDimIds.TryGetValue(vintLevel, out rcolDimID))
			{
				rcolDimID = new List<int>(rcolDimID);
				return;
			}
			rcolDimID = new List<int>();
		}
		/// <summary>
		/// Uses only the level's first dimension, which is the one with the lowest start after
		/// Compile. robjLine stays null when the level is missing or empty.
		/// </summary>
		public void Get_DimLine(int vintLevel, out Geometry.zDL_Line robjLine)
		{
			List<int> li_IDAry;

			robjLine = null;

			if (!this.levelDimIds.TryGetValue(vintLevel, out li_IDAry))
			{
				return;
			}
			if (li_IDAry.Count == 0)
			{
				return;
			}

			SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_dlin;

			this.document.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, li_IDAry[0], out lo_dlin);
			// Offsets the Ps–Pe measuring line by Span, giving the line at the position the first
			// dimension is drawn.
			Geometry.zDLCAD.Offset.Line(lo_dlin.Span, ref lo_dlin.Ps, ref lo_dlin.Pe, ref robjLine);
		}
		/// <summary>
		/// Returns the first dimension's Span, or 0 when the level is missing or has no IDs.
		/// </summary>
		public double Get_DimSpan(int vintLevel)
		{
			List<int> li_IDAry;

			if (!this.levelDimIds.TryGetValue(vintLevel, out li_IDAry))
			{
				return 0;
			}
			if (li_IDAry.Count == 0)
			{
				return 0;
			}

			SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_dlin;

			this.document.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, li_IDAry[0], out lo_dlin);
			return lo_dlin.Span;
		}

		/// <summary>
		/// 寸法が存在しない、もしくは、既存の寸法と今作成している寸法に重複がある場合に寸法を削除します。
		/// </summary>
		public void Compile()
		{
			//-------------------------------------------------------------------------
			// 存在していない寸法があったら、削除する。
			//-------------------------------------------------------------------------

			Geometry.zDL_Point ls_aps = default(Geometry.zDL_Point);
			Geometry.zDL_Point ls_aps2 = default(Geometry.zDL_Point);

			// Pass 1: drop IDs the document no longer returns as linear dimensions.
			for (int i = 0; i < this.levels.Count; i++)
			{
				List<int> li_IDAry = this.levelDimIds[this.levels[i]];

				// Iterating backwards keeps RemoveAt(j) from shifting entries that are still to be
				// checked.
				for (int j = li_IDAry.Count - 1; j >= 0; j--)
				{
					SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_dlin;

					bool lb_find = this.document.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, li_IDAry[j], out lo_dlin);
					if (!lb_find)
					{
						li_IDAry.RemoveAt(j);
						continue;
					}
				}
			}

			//空になった配列を削除する
			for (int i = this.levels.Count - 1; i >= 0; i--)
			{
				// Levels are walked from the end so RemoveAt(i) is safe. The dictionary key is
				// removed before the list entry, while levels[i] still names it.
				List<int> li_IDAry = this.levelDimIds[this.levels[i]];
				if (li_IDAry.Count <= 0)
				{
					this.levelDimIds.Remove(this.levels[i]);
					this.levels.RemoveAt(i);
				}
			}

			// Nothing left to compile. Later steps read levels[0][0] and would fail on an empty
			// list.
			if (this.levels.Count == 0)
			{
				return;
			}

			// Ascending order makes levels[0] the reference level. The duplicate and coordinate
			// passes also rely on lower indexes being the levels to compare against.
			this.levels.Sort();


			Geometry.zDL_Line lo_ln = new Geometry.zDL_Line();

			//寸法列の距離を求める線
			//他の列のＸＹが前後しても、同じ傾きであるものは、この計算結果は同一となる

			SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_org0;
			// The reference line is the first surviving ID of the lowest level, fetched after the
			// cleanup so it exists. Every range below is measured along this line.
			this.document.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, this.levelDimIds[this.levels[0]][0], out lo_org0);

			lo_ln.Ps = lo_org0.Ps;
			lo_ln.Pe = lo_org0.Pe;

			SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos lo_textPos;

			// The line angle decides through zLNDimension.IsChangeTextAngle whether text would
			// need turning. When it would and dimDirect is true, the ends are swapped so no turn
			// is needed.
			double lw_Angle = Geometry.zDLCAD.Angle.Line(ref lo_ln.Ps, ref lo_ln.Pe);

			//文字の向きを変えるかどうか
			bool lb_direct = zLNDimension.IsChangeTextAngle(lw_Angle);
			//zLNDim作成時の作図向きと異なっていた場合、
			if (lb_direct && this.dimDirect)
			{
				//文字の向きを変更しないのなら、ポイントを入れ替える
				Geometry.zDL_Point.Swap(ref lo_ln.Ps, ref lo_ln.Pe);
				lb_direct = false;
			}

			//寸法補助線の向きを変更する
			if (!lb_direct)
			{
				// Unreversed text is placed at Position1 and reversed text at Position2. The later
				// overlap pass toggles between these pairs.
				lo_textPos = SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position1;
			}
			else
			{
				lo_textPos = SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position2;
			}

			//文字を文字列方向に対して反転させるかどうか
			bool lb_reverse = lb_direct;

			//-------------------------------------------------------------------------
			// 各寸法の範囲を求めて向きをそろえ、始点(Min)の順に並べ替える
			//-------------------------------------------------------------------------

			Dictionary<int, Extents.Range> li_PosW = new Dictionary<int, Extents.Range>();

			// Pass 2 projects each dimension's Ps and Pe onto the reference line to get its range.
			// It flips dimensions that run backwards, applies the common text direction and then
			// re-sorts each level by start.
			for (int i = 0; i < this.levels.Count; i++)
			{
				List<int> li_IDAry = this.levelDimIds[this.levels[i]];

				List<Geometry.zDLSort<int, double>> li_PosK = new List<Geometry.zDLSort<int, double>>();

				for (int j = 0; j < li_IDAry.Count; j++)
				{
					SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_dlin;

					this.document.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, li_IDAry[j], out lo_dlin);

					SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_dlinA = new SteelFrame.DrawingDocument.DocumentTypes.FDimLinear(ref lo_dlin);

					// For a backward dimension, the projection of Ps lies further along the line
					// than that of Pe. Example: Ps projects to 300 and Pe to 100, so the range
					// becomes Min 100, Max 300 and the dimension is flipped.
					bool lb_swap = false;

					Extents.Range lo_span = new Extents.Range();

					Geometry.zDLCAD.Cross.PointToLine(ref lo_dlinA.Ps, ref lo_ln.Ps, ref lo_ln.Pe, ref ls_aps);
					lo_span.Min = Geometry.zDLCAD.Distance.LineEx(ref ls_aps, ref lo_ln.Ps, ref lo_ln.Pe);

					Geometry.zDLCAD.Cross.PointToLine(ref lo_dlinA.Pe, ref lo_ln.Ps, ref lo_ln.Pe, ref ls_aps2);
					lo_span.Max = Geometry.zDLCAD.Distance.LineEx(ref ls_aps2, ref lo_ln.Ps, ref lo_ln.Pe);

					if (lo_span.Min > lo_span.Max)
					{
						lb_swap = true;
						Geometry.CommonUtil.Swap(ref lo_span.Min, ref lo_span.Max);
					}

					// Flipping swaps Ps/Pe and their extension lengths and negates Span, so the
					// same geometry is described from the other end.
					if (lb_swap)
					{
						Geometry.zDL_Point.Swap(ref lo_dlinA.Ps, ref lo_dlinA.Pe);
						Geometry.CommonUtil.Swap(ref lo_dlinA.PsLength, ref lo_dlinA.PeLength);
						lo_dlinA.Span *= -1;   //Ｓ（反転する長さ）

						SteelFrame.DrawingDocument.DocumentEnums.DimLinearHideParts lo_HideParts = lo_dlinA.HideParts;

						// Clears all four end-related hide flags and then re-adds them with ends
						// exchanged: HidePs becomes HidePe and vice versa, HideLnPs becomes
						// HideLnPe and vice versa. The other flags keep their values.
						lo_dlinA.HideParts &= ~(SteelFrame.DrawingDocument.DocumentEnums.DimLinearHideParts.HidePs | SteelFrame.DrawingDocument.DocumentEnums.DimLinearHideParts.HidePe | SteelFrame.DrawingDocument.DocumentEnums.DimLinearHideParts.HideLnPs | SteelFrame.DrawingDocument.DocumentEnums.DimLinearHideParts.HideLnPe);

						if ((lo_HideParts & SteelFrame.DrawingDocument.DocumentEnums.DimLinearHideParts.HidePs) == SteelFrame.DrawingDocument.DocumentEnums.DimLinearHideParts.HidePs)
						{
							lo_dlinA.HideParts &= ~SteelFrame.DrawingDocument.DocumentEnums.DimLinearHideParts.HidePs;
							lo_dlinA.HideParts |= SteelFrame.DrawingDocument.DocumentEnums.DimLinearHideParts.HidePe;
						}
						if ((lo_HideParts & SteelFrame.DrawingDocument.DocumentEnums.DimLinearHideParts.HidePe) == SteelFrame.DrawingDocument.DocumentEnums.DimLinearHideParts.HidePe)
						{
							lo_dlinA.HideParts |= SteelFrame.DrawingDocument.DocumentEnums.DimLinearHideParts.HidePs;
						}
						if ((lo_HideParts & SteelFrame.DrawingDocument.DocumentEnums.DimLinearHideParts.HideLnPs) == SteelFrame.DrawingDocument.DocumentEnums.DimLinearHideParts.HideLnPs)
						{
							lo_dlinA.HideParts &= ~SteelFrame.DrawingDocument.DocumentEnums.DimLinearHideParts.HideLnPs;
							lo_dlinA.HideParts |= SteelFrame.DrawingDocument.DocumentEnums.DimLinearHideParts.HideLnPe;
						}
						if ((lo_HideParts & SteelFrame.DrawingDocument.DocumentEnums.DimLinearHideParts.HideLnPe) == SteelFrame.DrawingDocument.DocumentEnums.DimLinearHideParts.HideLnPe)
						{
							lo_dlinA.HideParts |= SteelFrame.DrawingDocument.DocumentEnums.DimLinearHideParts.HideLnPs;
						}
					}

					// Text can be null; only TextPos is set in that case.
					if (lo_dlinA.Text != null)
					{
						lo_dlinA.Text.Reverse = lb_reverse;
					}
					lo_dlinA.TextPos = lo_textPos;

					// Each dimension is written back even when it was not flipped, so every one in
					// the level gets the common TextPos and Reverse.
					this.document.Real.Edit(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, li_IDAry[j], ref lo_dlinA);

					li_PosK.Add(new Geometry.zDLSort<int, double>(li_IDAry[j], lo_span.Min));
					// li_PosW is keyed by ID across all levels and is what the later passes
					// compare. Merging in pass 3 widens these ranges instead of measuring again.
					li_PosW.Add(li_IDAry[j], lo_span);
				}

				// zDLSort pairs each ID with its Min, and the list is then rebuilt in that order.
				// Everything after this depends on each level running from start to end along the
				// line.
				li_PosK.Sort();
				li_IDAry.Clear();
				for (int j = 0; j < li_PosK.Count; j++)
				{
					li_IDAry.Add(li_PosK[j].Data);
				}
			}

			//-------------------------------------------------------------------------
			// 始点から数え上げて連続する文字が無いか探し、無かったら抜き、有ったらＢＡを付加する。
			//-------------------------------------------------------------------------

			for (int i = 0; i < this.levels.Count; i++)
			{
				// Pass 3 compresses repeated texts per level according to levelCompEx. Levels
				// without a mode, or set to None, are skipped.
				Enums.CompLevelEx lenmCompEx;
				if (!this.levelCompEx.TryGetValue(this.levels[i], out lenmCompEx))
				{
					lenmCompEx = Enums.CompLevelEx.None;
				}
				if (lenmCompEx == Enums.CompLevelEx.None)
				{
					continue;
				}

				List<int> li_IDSary = this.levelDimIds[this.levels[i]];
				if (li_IDSary.Count == 0)
				{
					continue;
				}

				// Texts are read once before any edit, so replacing or merging a dimension does
				// not change later comparisons within the same level.
				string[] ls_NoteAry = new string[li_IDSary.Count];
				for (int j = 0; j < li_IDSary.Count; j++)
				{
					ls_NoteAry[j] = this.GetDimText(li_IDSary[j]);
				}

				switch (lenmCompEx)
				{
				case Enums.CompLevelEx.CompBA_Tag:
					#region CompBA_Tag
					{
						// CompBA_Tag: ls_COM is only ever the first dimension's text or an empty
						// string. A middle dimension becomes "〃" when its text equals ls_COM and
						// the next dimension's text.
						string ls_COM = ls_NoteAry[0];
						if(this.nonDimIds.Contains(li_IDSary[0]))
						{
							ls_COM = "";
						}

						// The first and last dimensions are never replaced, because the loop stops
						// one short of the end and starts at 1.
						for (int j = 1; j < li_IDSary.Count - 1; j++)
						{
							string ls_cur = ls_NoteAry[j];
							// An excluded ID clears ls_COM, so later middle dimensions compare
							// against an empty string from then on.
							if (this.nonDimIds.Contains(li_IDSary[j]))
							{
								ls_COM = "";
								continue;
							}
							if (ls_cur != ls_COM)
							{
								continue;
							}

							//同じであった場合,次の文字列と整合性が有る場合は座標値のみに、ＢＡを付与

							string ls_next = ls_NoteAry[j + 1];
							if (ls_cur != ls_next)
							{
								continue;
							}

							SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_dlin;
							this.document.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, li_IDSary[j], out lo_dlin);

							SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_org = new SteelFrame.DrawingDocument.DocumentTypes.FDimLinear(ref lo_dlin);

							lo_org.Text.Type = SteelFrame.DrawingDocument.DocumentEnums.TextValueType.CommonText;
							lo_org.Text.Format = "";
							lo_org.Text.Mark.Clear();
							// The text is switched to plain CommonText with no format or marks, so
							// the ditto mark shows instead of the measured value.
							lo_org.Text.Value = "〃";
							
							this.document.Real.Edit(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, li_IDSary[j], ref lo_org);
						}
					}
					#endregion
					break;

				case Enums.CompLevelEx.BoltPitch:
					#region BoltPitch
					{
						// BoltPitch groups runs of consecutive equal texts among indexes 1 to
						// Count-2, so the first and last dimensions never merge. Example: texts
						// [50,100,100,100,50] form the run {1,2,3}.
						List<List<int>> li_wcollection = new List<List<int>>();

						string ls_COM = null;
						for (int j = 1; j < li_IDSary.Count - 1; j++)
						{
							string ls_cur = ls_NoteAry[j];
							// An excluded ID resets ls_COM to null, so the next text always starts
							// a new run and runs never span an excluded dimension.
							if (this.nonDimIds.Contains(li_IDSary[j]))
							{
								ls_COM = null;
								continue;
							}

							//同じであった場合,ボルト間を取りまとめ 同じ場合は、Countを増やし、
							//違っていたら、Countを初期化する
							if (ls_COM == ls_cur)
							{
								List<int> lw_mercol = li_wcollection[li_wcollection.Count - 1];
								lw_mercol.Add(j);
							}
							else
							{
								List<int> lw_mercol = new List<int>();
								lw_mercol.Add(j);
								li_wcollection.Add(lw_mercol);

								ls_COM = ls_cur;
							}
						}

						List<int> li_delList = new List<int>();

						for (int j = 0; j < li_wcollection.Count; j++)
						{
							List<int> li_mercol = li_wcollection[j];
							// Runs of one are left alone. Longer runs extend the first dimension
							// to the last one's end point and delete the rest.
							if (li_mercol.Count > 1)
							{
								SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_dlin;
								this.document.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, li_IDSary[li_mercol[0]], out lo_dlin);

								SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_org = new SteelFrame.DrawingDocument.DocumentTypes.FDimLinear(ref lo_dlin);

								SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_del;
								this.document.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, li_IDSary[li_mercol[li_mercol.Count - 1]], out lo_del);

								lo_org.Pe = lo_del.Pe;
								lo_org.PeLength = lo_del.PeLength;

								lo_org.Text.Type = SteelFrame.DrawingDocument.DocumentEnums.TextValueType.CommonText;
								lo_org.Text.Format = "";
								lo_org.Text.Mark.Clear();
								// The label becomes run length + zLNPara.Mark.JPSymbol + the
								// shared text; for {1,2,3} with text "100", "3" comes first.
								lo_org.Text.Value = li_mercol.Count.ToString() + zLNPara.Mark.JPSymbol + ls_NoteAry[li_mercol[0]];
								this.document.Real.Edit(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, li_IDSary[li_mercol[0]], ref lo_org);

								// The merged range takes the last member's Max, so the duplicate
								// and text passes treat the merged dimension as one long span.
								Extents.Range lo_merge = li_PosW[li_IDSary[li_mercol[0]]];
								Extents.Range lo_mergedel = li_PosW[li_IDSary[li_mercol[li_mercol.Count - 1]]];
								lo_merge.Max = lo_mergedel.Max;
								li_PosW[li_IDSary[li_mercol[0]]] = lo_merge;

								for (int k = 1; k < li_mercol.Count; k++)
								{
									li_delList.Add(li_IDSary[li_mercol[k]]);
								}
							}
						}

						// Deletion waits until all runs are built because runs store indexes into
						// li_IDSary, and removing IDs earlier would shift them.
						for (int j = 0; j < li_delList.Count; j++)
						{
							li_IDSary.Remove(li_delList[j]);
							this.document.Real.Delete(
								SteelFrame.DrawingDocument.DocumentEnums.Type.Zumen,
								SteelFrame.DrawingDocument.DocumentEnums.GetArgType.Struct,
								li_delList[j]
							);
						}
					}
					#endregion
					break;

				case Enums.CompLevelEx.BoltPitch_HoldPs:
					#region BoltPitch_HoldPs
					{
						List<List<int>> li_wcollection = new List<List<int>>();

						string ls_COM = null;
						// Same merge as BoltPitch, but j runs to Count-1, so the last dimension
						// may join a run while the first never does.
						for (int j = 1; j < li_IDSary.Count; j++)
						{
							string ls_cur = ls_NoteAry[j];
							if (this.nonDimIds.Contains(li_IDSary[j]))
							{
								ls_COM = null;
								continue;
							}

							//同じであった場合,ボルト間を取りまとめ 同じ場合は、Countを増やし、
							//違っていたら、Countを初期化する
							if (ls_COM == ls_cur)
							{
								List<int> lw_mercol = li_wcollection[li_wcollection.Count - 1];
								lw_mercol.Add(j);
							}
							else
							{
								List<int> lw_mercol = new List<int>();
								lw_mercol.Add(j);
								li_wcollection.Add(lw_mercol);

								ls_COM = ls_cur;
							}
						}

						List<int> li_delList = new List<int>();

						for (int j = 0; j < li_wcollection.Count; j++)
						{
							List<int> li_mercol = li_wcollection[j];
							if (li_mercol.Count > 1)
							{
								SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_dlin;
								this.document.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, li_IDSary[li_mercol[0]], out lo_dlin);

								SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_org = new SteelFrame.DrawingDocument.DocumentTypes.FDimLinear(ref lo_dlin);

								SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_del;
								this.document.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, li_IDSary[li_mercol[li_mercol.Count - 1]], out lo_del);

								lo_org.Pe = lo_del.Pe;
								lo_org.PeLength = lo_del.PeLength;

								lo_org.Text.Type = SteelFrame.DrawingDocument.DocumentEnums.TextValueType.CommonText;
								lo_org.Text.Format = "";
								lo_org.Text.Mark.Clear();
								lo_org.Text.Value = li_mercol.Count.ToString() + zLNPara.Mark.JPSymbol + ls_NoteAry[li_mercol[0]];
								this.document.Real.Edit(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, li_IDSary[li_mercol[0]], ref lo_org);

								Extents.Range lo_merge = li_PosW[li_IDSary[li_mercol[0]]];
								Extents.Range lo_mergedel = li_PosW[li_IDSary[li_mercol[li_mercol.Count - 1]]];
								lo_merge.Max = lo_mergedel.Max;
								li_PosW[li_IDSary[li_mercol[0]]] = lo_merge;

								for (int k = 1; k < li_mercol.Count; k++)
								{
									li_delList.Add(li_IDSary[li_mercol[k]]);
								}
							}
						}

						for (int j = 0; j < li_delList.Count; j++)
						{
							li_IDSary.Remove(li_delList[j]);
							this.document.Real.Delete(
								SteelFrame.DrawingDocument.DocumentEnums.Type.Zumen,
								SteelFrame.DrawingDocument.DocumentEnums.GetArgType.Struct,
								li_delList[j]
							);
						}
					}
					#endregion
					break;

				case Enums.CompLevelEx.BoltPitch_HoldPe:
					#region BoltPitch_HoldPe
					{
						List<List<int>> li_wcollection = new List<List<int>>();

						string ls_COM = null;
						// Same merge as BoltPitch, but j starts at 0 and stops at Count-2, so the
						// first dimension may join a run while the last never does.
						for (int j = 0; j < li_IDSary.Count - 1; j++)
						{
							string ls_cur = ls_NoteAry[j];
							if (this.nonDimIds.Contains(li_IDSary[j]))
							{
								ls_COM = null;
								continue;
							}

							//同じであった場合,ボルト間を取りまとめ 同じ場合は、Countを増やし、
							//違っていたら、Countを初期化する
							if (ls_COM == ls_cur)
							{
								List<int> lw_mercol = li_wcollection[li_wcollection.Count - 1];
								lw_mercol.Add(j);
							}
							else
							{
								List<int> lw_mercol = new List<int>();
								lw_mercol.Add(j);
								li_wcollection.Add(lw_mercol);

								ls_COM = ls_cur;
							}
						}

						List<int> li_delList = new List<int>();

						for (int j = 0; j < li_wcollection.Count; j++)
						{
							List<int> li_mercol = li_wcollection[j];
							if (li_mercol.Count > 1)
							{
								SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_dlin;

								this.document.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, li_IDSary[li_mercol[0]], out lo_dlin);

								SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_org = new SteelFrame.DrawingDocument.DocumentTypes.FDimLinear(ref lo_dlin);

								SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_del;
								this.document.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, li_IDSary[li_mercol[li_mercol.Count - 1]], out lo_del);

								lo_org.Pe = lo_del.Pe;
								lo_org.PeLength = lo_del.PeLength;

								lo_org.Text.Type = SteelFrame.DrawingDocument.DocumentEnums.TextValueType.CommonText;
								lo_org.Text.Format = "";
								lo_org.Text.Mark.Clear();
								lo_org.Text.Value = li_mercol.Count.ToString() + zLNPara.Mark.JPSymbol + ls_NoteAry[li_mercol[0]];
								this.document.Real.Edit(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, li_IDSary[li_mercol[0]], ref lo_org);

								Extents.Range lo_merge = li_PosW[li_IDSary[li_mercol[0]]];
								Extents.Range lo_mergedel = li_PosW[li_IDSary[li_mercol[li_mercol.Count - 1]]];
								lo_merge.Max = lo_mergedel.Max;
								li_PosW[li_IDSary[li_mercol[0]]] = lo_merge;

								for (int k = 1; k < li_mercol.Count; k++)
								{
									li_delList.Add(li_IDSary[li_mercol[k]]);
								}
							}
						}

						for (int j = 0; j < li_delList.Count; j++)
						{
							li_IDSary.Remove(li_delList[j]);
							this.document.Real.Delete(
								SteelFrame.DrawingDocument.DocumentEnums.Type.Zumen,
								SteelFrame.DrawingDocument.DocumentEnums.GetArgType.Struct,
								li_delList[j]
							);
						}
					}
					#endregion
					break;
				}
			}

			//-------------------------------------------------------------------------
			// 完全に重複している範囲がないかどうかを調べ、ある場合は削除する
			//-------------------------------------------------------------------------

			for (int i = this.levels.Count - 1; i >= 0; i--)
			{
				// Pass 4 removes a dimension from a higher level when a dimension on any
				// lower-index level has the same Min and Max by Comp.Dbl. Going from the top down
				// means the copy on the lowest level survives.
				List<int> li_IDAry = this.levelDimIds[this.levels[i]];

				List<int> li_delList = new List<int>();

				for (int j = 0; j < li_IDAry.Count; j++)
				{
					Extents.Range lo_span = li_PosW[li_IDAry[j]];
					bool lb_find = false;

					// Only levels with an index below i are searched, so the lowest level is never
					// checked. Emptied levels stay in levels with an empty list.
					for (int k = 0; k < i; k++)
					{
						List<int> li_IDAryC = this.levelDimIds[this.levels[k]];

						for (int h = 0; h < li_IDAryC.Count; h++)
						{
							Extents.Range lo_span2 = li_PosW[li_IDAryC[h]];
							if (
								Geometry.zDLCAD.Comp.Dbl(lo_span.Min, lo_span2.Min) &&
								Geometry.zDLCAD.Comp.Dbl(lo_span.Max, lo_span2.Max)
								)
							{
								//重複!
								lb_find = true;
								break;
							}
						}
						if (lb_find)
						{
							break;
						}
					}

					if (lb_find)
					{
						li_delList.Add(li_IDAry[j]);
					}
				}

				if (li_delList.Count > 0)
				{
					for (int j = 0; j < li_delList.Count; j++)
					{
						// The ID leaves the level and the document, but its li_PosW entry stays
						// and no later pass reads it.
						li_IDAry.Remove(li_delList[j]);
						this.document.Real.Delete(
							SteelFrame.DrawingDocument.DocumentEnums.Type.Zumen,
							SteelFrame.DrawingDocument.DocumentEnums.GetArgType.Struct,
							li_delList[j]
						);
					}
				}
			}

			//-------------------------------------------------------------------------
			// 文字位置を移動させる。（文字部のみのリサイズ
			//-------------------------------------------------------------------------

			for (int i = 0; i < this.levels.Count; i++)
			{
				// Pass 5 works one level at a time. It measures each label's extent along the
				// reference line and then changes TextPos so labels stay apart.
				List<int> li_IDAryNext = this.levelDimIds[this.levels[i]];

				Dictionary<int, Extents.Range> li_PosWNext = new Dictionary<int, Extents.Range>();
				for (int j = 0; j < li_IDAryNext.Count; j++)
				{
					Extents.Range lo_TextSpan;
					this.GetTextSpan(li_IDAryNext[j], ref lo_ln, out lo_TextSpan);
					if (lo_TextSpan != null)
					{
						li_PosWNext.Add(li_IDAryNext[j], lo_TextSpan);
					}
				}

				// Resolves the move mode like prpPara_FMove, once per level.
				zLNPara.Enums.Dimension.FMove lenm_Move = zLNPara.Dimension.FMove;
				if (this.fmove.HasValue)
				{
					lenm_Move = this.fmove.Value;
				}

				//-----------------------------------------------------------

				if (li_IDAryNext.Count > 2 && lenm_Move != zLNPara.Enums.Dimension.FMove.None)
				{
					// With more than two dimensions and a move mode set, the first and last
					// dimensions are checked for a label that spills past the outer end while
					// touching their inner neighbour.
					int li_IDNext_Top = li_IDAryNext[0];
					int li_IDNext_Top2 = li_IDAryNext[1];

					Extents.Range lo_Span_Next1Top = li_PosW[li_IDNext_Top];
					Extents.Range lo_Span_Next1Top_Text;
					if (li_PosWNext.TryGetValue(li_IDNext_Top, out lo_Span_Next1Top_Text))
					{
						// The text reaches at or before the dimension's start, so it sticks out of
						// the outer end.
						if (lo_Span_Next1Top.Min >= lo_Span_Next1Top_Text.Min)
						{
							Extents.Range lo_Span_Next2Top = li_PosW[li_IDNext_Top2];

							// Only applies when the first dimension ends exactly where the second
							// begins, by Comp.Dbl.
							if (Geometry.zDLCAD.Comp.Dbl(lo_Span_Next1Top.Max, lo_Span_Next2Top.Min))
							{
								//上上は□ = x□ と、Ｂ寸法は同じなので、□の座標を移動する

								SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_org;
								this.document.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, li_IDNext_Top, out lo_org);

								SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_work = new SteelFrame.DrawingDocument.DocumentTypes.FDimLinear(ref lo_org);
								// Text mode uses Position8. TextLine mode uses Position7 or
								// Position9 depending on whether text is reversed; other modes
								// keep the position but still write the dimension back.
								switch (lenm_Move)
								{
								case zLNPara.Enums.Dimension.FMove.Text:
									lo_work.TextPos = SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position8;
									break;
								case zLNPara.Enums.Dimension.FMove.TextLine:
									if (!lb_direct)
									{
										lo_work.TextPos = SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position7;
									}
									else
									{
										lo_work.TextPos = SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position9;
									}
									break;
								}
								this.document.Real.Edit(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, li_IDNext_Top, ref lo_work);

								// The text is measured again after the move so the overlap sweep
								// below uses the new extent.
								this.GetTextSpan(li_IDNext_Top, ref lo_ln, out lo_Span_Next1Top_Text);
								if (lo_Span_Next1Top_Text != null)
								{
									li_PosWNext[li_IDNext_Top] = lo_Span_Next1Top_Text;
								}
							}
						}
					}

					// Mirror of the start-side check for the last dimension, using Position11 or
					// Position10/12.
					int li_IDNext_End = li_IDAryNext[li_IDAryNext.Count - 1];
					int li_IDNext_End2 = li_IDAryNext[li_IDAryNext.Count - 2];

					Extents.Range lo_Span_Next1End = li_PosW[li_IDNext_End];
					Extents.Range lo_Span_Next1End_Text;
					if (li_PosWNext.TryGetValue(li_IDNext_End, out lo_Span_Next1End_Text))
					{
						if (lo_Span_Next1End.Max <= lo_Span_Next1End_Text.Max)
						{
							Extents.Range lo_Span_Next2End = li_PosW[li_IDNext_End2];

							if (Geometry.zDLCAD.Comp.Dbl(lo_Span_Next1End.Min, lo_Span_Next2End.Max))
							{
								//上上は□ = ○ と、Ｂ寸法は同じなので、□の座標を移動する

								SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_org;
								this.document.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, li_IDNext_End, out lo_org);

								SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_work = new SteelFrame.DrawingDocument.DocumentTypes.FDimLinear(ref lo_org);
								switch (lenm_Move)
								{
								case zLNPara.Enums.Dimension.FMove.Text:
									lo_work.TextPos = SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position11;
									break;
								case zLNPara.Enums.Dimension.FMove.TextLine:
									if (!lb_direct)
									{
										lo_work.TextPos = SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position10;
									}
									else
									{
										lo_work.TextPos = SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position12;
									}
									break;
								}
								this.document.Real.Edit(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, li_IDNext_End, ref lo_work);

								this.GetTextSpan(li_IDNext_End, ref lo_ln, out lo_Span_Next1End_Text);
								if (lo_Span_Next1End_Text != null)
								{
									li_PosWNext[li_IDNext_End] = lo_Span_Next1End_Text;
								}
							}
						}
					}
				}

				//----------------------------------------------

				Extents.Range lo_PreSpan = null;
				// The sweep carries the previous dimension's range, text span and TextPos. A null
				// lo_PreSpan means the next dimension starts a new chain.
				Extents.Range lo_PreSpan_Text = null;
				Extents.Range lo_Span_Text;

				SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos lenm_PreTextPos = SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position1;

				for (int j = 0; j < li_IDAryNext.Count; j++)
				{
					SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_org;
					this.document.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, li_IDAryNext[j], out lo_org);
					SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_work = new SteelFrame.DrawingDocument.DocumentTypes.FDimLinear(ref lo_org);

					Extents.Range lo_Span = li_PosW[li_IDAryNext[j]];
					if (!li_PosWNext.TryGetValue(li_IDAryNext[j], out lo_Span_Text))
					{
						// A dimension without text breaks the chain, so the following one is not
						// compared across it.
						lo_PreSpan = null;
						lo_PreSpan_Text = null;
						continue;
					}

					if (lo_PreSpan == null)
					{
						lo_PreSpan = lo_Span;
						lo_PreSpan_Text = lo_Span_Text;

						lenm_PreTextPos = lo_work.TextPos;
						continue;
					}

					// Only touching neighbours (previous Max equal to current Min) can collide; a
					// gap starts a new chain.
					if (!Geometry.zDLCAD.Comp.Dbl(lo_PreSpan.Max, lo_Span.Min))
					{
						lo_PreSpan = lo_Span;
						lo_PreSpan_Text = lo_Span_Text;

						lenm_PreTextPos = lo_work.TextPos;
						continue;
					}

					// The labels overlap when the current text starts at or before the previous
					// one ends, and then the current label is moved to the other side.
					if (lo_Span_Text.Min <= lo_PreSpan_Text.Max) //前の文字の幅より文字位置が小さくなっている場合
					{
						// Previous positions 1, 3, 5, 7 and 10 push the current label to 2, 4, 6,
						// 9 and 12, while 2, 4, 6, 9 and 12 push it back to 1, 3, 5, 7 and 10.
						// Example: three overlapping labels at Position1 end up at 1, 2 and 1. A
						// previous label at 8 or 11 changes nothing.
						switch (lenm_PreTextPos)
						{
						case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position1:
						case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position3:
						case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position5:
						case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position7:
						case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position10:
							switch (lo_work.TextPos)
							{
							case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position1:
								lo_work.TextPos = SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position2;

								break;
							case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position2:
								break;
							case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position3:
								lo_work.TextPos = SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position4;
								break;
							case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position4:
								break;
							case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position5:
								lo_work.TextPos = SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position6;
								break;
							case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position6:
								break;
							case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position7:
								lo_work.TextPos = SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position9;
								break;
							case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position8:
								break;
							case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position9:
								break;
							case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position10:
								lo_work.TextPos = SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position12;
								break;
							case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position11:
								break;
							case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position12:
								break;
							}
							break;

						case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position2:
						case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position4:
						case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position6:
						case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position9:
						case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position12:
							switch (lo_work.TextPos)
							{
							case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position1:
								break;
							case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position2:
								lo_work.TextPos = SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position1;
								break;
							case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position3:
								break;
							case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position4:
								lo_work.TextPos = SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position3;
								break;
							case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position5:
								break;
							case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position6:
								lo_work.TextPos = SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position5;
								break;
							case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position7:
								break;
							case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position8:
								break;
							case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position9:
								lo_work.TextPos = SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position7;
								break;
							case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position10:
								break;
							case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position11:
								break;
							case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position12:
								lo_work.TextPos = SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position10;
								break;
							}
							break;
						}

						this.document.Real.Edit(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, li_IDAryNext[j], ref lo_work);
					}

					// The stored text span is the one measured before any move, so the next
					// comparison uses the old extent with the new TextPos.
					lo_PreSpan = lo_Span;
					lo_PreSpan_Text = lo_Span_Text;

					lenm_PreTextPos = lo_work.TextPos;
				}
			}

			//-------------------------------------------------------------------------
			// 座標のみを修正する
			//-------------------------------------------------------------------------

			for (int i = 1; i < this.levels.Count; i++)
			{
				// Pass 6 looks only at levels above the lowest. It handles isolated dimensions
				// whose label sticks out and shares exactly one end with a dimension on a lower
				// level.
				List<int> li_IDAryPre = this.levelDimIds[this.levels[i]];

				for (int j = 0; j < li_IDAryPre.Count; j++)
				{
					//------- 上下の寸法が		|-----ID-----|
					//				  |---PreID------------|
					//	等しいものが無い。

					Extents.Range lo_PreSpan = li_PosW[li_IDAryPre[j]];

					// A dimension touching its left or right neighbour in the same level is
					// skipped, so only isolated dimensions are considered.
					if (j != 0)
					{
						Extents.Range lo_PreSpan2 = li_PosW[li_IDAryPre[j - 1]];
						if (Geometry.zDLCAD.Comp.Dbl(lo_PreSpan2.Max, lo_PreSpan.Min))
						{
							continue;
						}
					}

					if (j != li_IDAryPre.Count - 1)
					{
						Extents.Range lo_PreSpan2 = li_PosW[li_IDAryPre[j + 1]];
						if (Geometry.zDLCAD.Comp.Dbl(lo_PreSpan.Max, lo_PreSpan2.Min))
						{
							continue;
						}
					}

					Extents.Range lo_TextSpan;
					this.GetTextSpan(li_IDAryPre[j], ref lo_ln, out lo_TextSpan);
					if (lo_TextSpan == null)
					{
						continue;
					}

					// A label lying strictly inside its dimension needs no change.
					if (
						lo_TextSpan.Min > lo_PreSpan.Min &&	//まず文字の方が、大きい寸法を示している
						lo_TextSpan.Max < lo_PreSpan.Max
						)
					{
						continue;
					}


					bool lb_FindMin = false;
					bool lb_FindMax = false;

					// Searches all lower levels for a range whose Min or Max matches either end of
					// this dimension; the search stops once both ends are found.
					for (int k = 0; k < i; k++)
					{
						List<int> li_IDAryNext = this.levelDimIds[this.levels[k]];

						for (int s = 0; s < li_IDAryNext.Count; s++)
						{
							Extents.Range lo_NextSpan = li_PosW[li_IDAryNext[s]];

							if (
								Geometry.zDLCAD.Comp.Dbl(lo_PreSpan.Min, lo_NextSpan.Min) ||
								Geometry.zDLCAD.Comp.Dbl(lo_PreSpan.Min, lo_NextSpan.Max)
								)
							{
								lb_FindMin = true;
							}
							if (
								Geometry.zDLCAD.Comp.Dbl(lo_PreSpan.Max, lo_NextSpan.Min) ||
								Geometry.zDLCAD.Comp.Dbl(lo_PreSpan.Max, lo_NextSpan.Max)
								)
							{
								lb_FindMax = true;
							}
							if (lb_FindMin && lb_FindMax)
							{
								break;
							}
						}
						if (lb_FindMin && lb_FindMax)
						{
							break;
						}
					}

					// Both ends matched or neither matched: the label is left alone.
					if (lb_FindMin == lb_FindMax)
					{
						continue;
					}

					SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_org;
					this.document.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, li_IDAryPre[j], out lo_org);

					SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_work = new SteelFrame.DrawingDocument.DocumentTypes.FDimLinear(ref lo_org);
					// With only the start matched, Position1 becomes 3 and Position2 becomes 4.
					// With only the end matched they become 5 and 6. Other positions stay as they
					// are but are still written back.
					switch (lo_work.TextPos)
					{
					case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position1:
						if (lb_FindMin)
						{
							lo_work.TextPos = SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position3;
						}
						else
						{
							lo_work.TextPos = SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position5;
						}
						break;
					case SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position2:
						if (lb_FindMin)
						{
							lo_work.TextPos = SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position4;
						}
						else
						{
							lo_work.TextPos = SteelFrame.DrawingDocument.DocumentEnums.DimLinearTextPos.Position6;
						}
						break;
					}
					this.document.Real.Edit(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, li_IDAryPre[j], ref lo_work);
				}
			}
		}

		/// <summary>
		/// Returns the text the dimension shows: the first Text item of its expanded parts,
		/// converted through that text's style. Returns "" when there is no text part. Compression
		/// compares these strings.
		/// </summary>
		private string GetDimText(int vintID)
		{
			SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_dlin;
			this.document.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, vintID, out lo_dlin);

			List<SteelFrame.zSFF6x_Base.typ.ExpandData> exp = null;
			SteelFrame.zSFF6x_Base real_base = this.document.Real;
			// Expansion splits the dimension into its drawn parts, and the label is the first part
			// of type Text.
			SteelFrame.zSFF6x_Base.Expand_DimLinear(ref real_base, ref lo_dlin, ref exp);

			SteelFrame.DrawingDocument.DocumentTypes.FText lo_text = null;
			int n = 0;
			while (n < exp.Count)
			{
				SteelFrame.zSFF6x_Base.typ.ExpandData expandData = exp[n];
				if (expandData.Type == SteelFrame.DrawingDocument.DocumentEnums.DataType.Text)
				{
					lo_text = expandData.FText;
					break;
				}
				n++;
			}
			if (lo_text == null)
			{
				return "";
			}

			SteelFrame.DrawingDocument.DocumentTypes.TStyle lo_stl;
			this.document.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType.Struct, lo_text.TStyleID, out lo_stl);

			return SteelFrame.zSFFont.GetViewText(ref lo_stl, ref lo_text.Text);
		}
		/// <summary>
		/// Measures the label's extent along robjLine, the same line as the li_PosW ranges, so the
		/// two can be compared directly. Leaves robjSpan null when the dimension has no text.
		/// </summary>
		private void GetTextSpan(int vintID, ref Geometry.zDL_Line robjLine, out Extents.Range robjSpan)
		{
			robjSpan = null;

			SteelFrame.DrawingDocument.DocumentTypes.FDimLinear lo_dlin;
			this.document.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.OnlyStruct, vintID, out lo_dlin);

			List<SteelFrame.zSFF6x_Base.typ.ExpandData> exp = null;
			SteelFrame.zSFF6x_Base real_base = this.document.Real;
			SteelFrame.zSFF6x_Base.Expand_DimLinear(ref real_base, ref lo_dlin, ref exp);


			SteelFrame.DrawingDocument.DocumentTypes.FText lo_text = null;
			int n = 0;
			while (n < exp.Count)
			{
				SteelFrame.zSFF6x_Base.typ.ExpandData expandData = exp[n];
				if (expandData.Type == SteelFrame.DrawingDocument.DocumentEnums.DataType.Text)
				{
					lo_text = expandData.FText;
					break;
				}
				n++;
			}
			if (lo_text == null)
			{
				return;
			}

			SteelFrame.DrawingDocument.DocumentTypes.TStyle lo_stl;
			this.document.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType.Struct, lo_text.TStyleID, out lo_stl);

			Geometry.zDL_Point[] zrect = null;
			// The text rectangle is computed at the document scale. Corners 1 and 2 are projected
			// onto the line to give the label's two ends.
			SteelFrame.zSFFont.GetTextRect(ref lo_stl, ref lo_text, this.document.Real.prpScale, ref zrect);

			robjSpan = new Extents.Range();

			Geometry.zDL_Point ls_c = default(Geometry.zDL_Point);

			Geometry.zDLCAD.Cross.PointToLine(ref zrect[1], ref robjLine.Ps, ref robjLine.Pe, ref ls_c);
			robjSpan.Min = Geometry.zDLCAD.Distance.LineEx(ref ls_c, ref robjLine.Ps, ref robjLine.Pe);

			Geometry.zDLCAD.Cross.PointToLine(ref zrect[2], ref robjLine.Ps, ref robjLine.Pe, ref ls_c);
			robjSpan.Max = Geometry.zDLCAD.Distance.LineEx(ref ls_c, ref robjLine.Ps, ref robjLine.Pe);

			// The corner order depends on the text direction, so the ends are ordered to keep Min
			// ≤ Max.
			if (robjSpan.Min > robjSpan.Max)
			{
				Geometry.CommonUtil.Swap(ref robjSpan.Min, ref robjSpan.Max);
			}

			//少し大きめに、値を丸めておく
			robjSpan.Min -= lo_stl.Size.Height * this.document.Real.prpScale * 0.3;
			// Both ends grow by 0.3 × text height × scale. Example: height 2.5 at scale 10 adds
			// 7.5 on each side, so labels that nearly touch count as overlapping.
			robjSpan.Max += lo_stl.Size.Height * this.document.Real.prpScale * 0.3;
		}
	}
}
