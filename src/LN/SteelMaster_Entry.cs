/*
 * Ten private holder classes, one per model type (Column, Post, SRCColumn, Girder, Beam, Base,
 * Joint, Parts, Brace, SheetInput). Each pairs a bool error flag with a model object built by that
 * model's ref-taking copy constructor. All ten have the same two fields and the same constructor
 * shape and differ only in the model type.
 */
namespace LN
{
	public partial class SteelMaster
	{
		// GetData_* のキャッシュ項目: 取得結果と、呼び出し側と共有しないデータのコピー

		private class ColumnEntry {
			public bool blnError;
			public Models.Column objColumn;
			/// <summary>
			/// objColumn is set to the object that new Models.Column(ref ...) returns, never to the
			/// argument itself, so the entry does not hold the caller's reference; how deep that
			/// copy goes depends on the model's constructor.
			/// </summary>
			public ColumnEntry( bool vblnError, ref Models.Column vobjColumn ) {
				blnError = vblnError;
				objColumn = new Models.Column( ref vobjColumn );
			}
		}

		/// <summary>
		/// PostEntry and every entry after it repeat ColumnEntry's pattern for their own model
		/// type.
		/// </summary>
		private class PostEntry {
			public bool blnError;
			public Models.Post objPost;
			public PostEntry( bool vblnError, ref Models.Post vobjPost ) {
				blnError = vblnError;
				objPost = new Models.Post( ref vobjPost );
			}
		}

		private class SRCColumnEntry {
			public bool blnError;
			public Models.SRCColumn objSRCColumn;
			public SRCColumnEntry( bool vblnError, ref Models.SRCColumn vobjSRCColumn ) {
				blnError = vblnError;
				objSRCColumn = new Models.SRCColumn( ref vobjSRCColumn );
			}
		}

		private class GirderEntry {
			public bool blnError;
			public Models.Girder objGirder;
			public GirderEntry( bool vblnError, ref Models.Girder vobjGirder ) {
				blnError = vblnError;
				objGirder = new Models.Girder( ref vobjGirder );
			}
		}

		private class BeamEntry {
			public bool blnError;
			public Models.Beam objBeam;
			public BeamEntry( bool vblnError, ref Models.Beam vobjBeam ) {
				blnError = vblnError;
				objBeam = new Models.Beam( ref vobjBeam );
			}
		}

		private class BaseEntry {
			public bool blnError;
			public Models.Base objBase;
			public BaseEntry( bool vblnError, ref Models.Base vobjBase ) {
				blnError = vblnError;
				objBase = new Models.Base( ref vobjBase );
			}
		}

		private class JointEntry {
			public bool blnError;
			public Models.Joint objJoint;
			public JointEntry( bool vblnError, ref Models.Joint vobjJoint ) {
				blnError = vblnError;
				objJoint = new Models.Joint( ref vobjJoint );
			}
		}

		private class PartsEntry {
			public bool blnError;
			public Models.Parts objParts;
			public PartsEntry( bool vblnError, ref Models.Parts vobjParts ) {
				blnError = vblnError;
				objParts = new Models.Parts( ref vobjParts );
			}
		}

		private class BraceEntry {
			public bool blnError;
			public Models.Brace objBrace;
			public BraceEntry( bool vblnError, ref Models.Brace vobjBrace ) {
				blnError = vblnError;
				objBrace = new Models.Brace( ref vobjBrace );
			}
		}

		private class SheetInputEntry {
			public bool blnError;
			public Models.SheetInput objSheetInput;
			public SheetInputEntry( bool vblnError, ref Models.SheetInput vobjSheetInput ) {
				blnError = vblnError;
				objSheetInput = new Models.SheetInput( ref vobjSheetInput );
			}
		}
	}
}
