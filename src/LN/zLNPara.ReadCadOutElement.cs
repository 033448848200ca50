using System.Windows.Forms;
using System.Xml;
using LN;
using Res = zR4Language.Res;
namespace LN
{
	public partial class zLNPara
	{
		
		/// <summary>
		/// Maps one element of the 3D CAD output settings to its field. vstrName is the element
		/// name. Returns false for any other name, so callers can tell
		/// which names were recognised.
		/// </summary>
		private static bool ReadCadOutElement( string vstrName, XmlTextReader vreadXml, ref ParameterTypes.CADOut3D robjCADOut3D )
		{
			bool blnCorrect = true;
			
			switch( vstrName )
			{
				case "Folder":
					// This reads the element's text and moves the reader past the element.
					robjCADOut3D.Folder = vreadXml.ReadElementContentAsString();
					break;
					
				case "File":
					robjCADOut3D.File = vreadXml.ReadElementContentAsString();
					break;
					
				default:
					blnCorrect = false;
					break;
			}
			
			return blnCorrect;
		}
	}
}
