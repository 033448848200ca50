/*
 * Selects one rank column from the BuildCore standard-rank tables for an integer key and copies it
 * into a flat StandardRankInfo. The tables are grouped by item: IDia, ODia, Sti, Side, Colu and
 * Pipe. The IDia, ODia, Sti and Side groups each have Lim, Up1 and Up2 rows, and each row carries
 * a Size plus one value per rank column. The key only decides which RankN column is read, so the
 * copied Size values are the same for every accepted key. An unknown key leaves the output freshly
 * constructed and returns false.
 */
using System.Windows.Forms;
using LN;
using Res = zR4Language.Res;
namespace LN
{
	public partial class zLNPara
	{
		
		/// <summary>
		/// Returns true and fills robjStandardRankInfo only when vintStdStrength exactly equals one
		/// of the eight case values. There is no range test or nearest match, so 400235001 falls to
		/// default. Keys are not paired with columns in ascending order: taken in switch order they
		/// read Rank1, Rank2, Rank3, Rank7, Rank4, Rank8, Rank5 and Rank6. Adding a key means
		/// adding a whole case that sets all twenty-eight fields, because any field left unset
		/// keeps its constructor default.
		/// </summary>
		public static bool Get_BuildCore_StandardRankInfo( int vintStdStrength, ParameterTypes.BuildCore vobjBuildCore, out ParameterTypes.BuildCore.StandardRankInfo robjStandardRankInfo )
		{
			// The out parameter gets a new instance before the switch so it is definitely assigned
			// on the default path too. Callers therefore receive a freshly constructed object even
			// when the method returns false, and must test the return value rather than the object
			// to tell a hit from a miss.
			robjStandardRankInfo = new ParameterTypes.BuildCore.StandardRankInfo();
			
			// The cases differ only in their RankN suffix. Each reads the same source rows and the
			// same Size members, so changing which row feeds a field has to be repeated in all
			// eight cases to keep the keys consistent.
			switch( vintStdStrength )
			{
				// Key 400235000 reads column Rank1 from every row. For example, IDia_SizeLim gets
				// StdRank_IDiaLim.Size and IDia_Lim gets StdRank_IDiaLim.Rank1, pairing each row's
				// Size with that row's Rank1 value.
				case 400235000:
					robjStandardRankInfo.IDia_SizeLim	= vobjBuildCore.StdRank_IDiaLim.Size;
					robjStandardRankInfo.IDia_Lim		= vobjBuildCore.StdRank_IDiaLim.Rank1;
					robjStandardRankInfo.IDia_SizeUp1	= vobjBuildCore.StdRank_IDiaUp1.Size;
					robjStandardRankInfo.IDia_Up1		= vobjBuildCore.StdRank_IDiaUp1.Rank1;
					robjStandardRankInfo.IDia_SizeUp2	= vobjBuildCore.StdRank_IDiaUp2.Size;
					robjStandardRankInfo.IDia_Up2		= vobjBuildCore.StdRank_IDiaUp2.Rank1;
					
					// The ODia rows follow the IDia pattern: each Size is copied unchanged for
					// Lim, Up1 and Up2, and the paired value comes from the selected column.
					robjStandardRankInfo.ODia_SizeLim	= vobjBuildCore.StdRank_ODiaLim.Size;
					robjStandardRankInfo.ODia_Lim		= vobjBuildCore.StdRank_ODiaLim.Rank1;
					robjStandardRankInfo.ODia_SizeUp1	= vobjBuildCore.StdRank_ODiaUp1.Size;
					robjStandardRankInfo.ODia_Up1		= vobjBuildCore.StdRank_ODiaUp1.Rank1;
					robjStandardRankInfo.ODia_SizeUp2	= vobjBuildCore.StdRank_ODiaUp2.Size;
					robjStandardRankInfo.ODia_Up2		= vobjBuildCore.StdRank_ODiaUp2.Rank1;
					
					// The Sti rows repeat the same six-field pattern, with Size members unchanged
					// and values from Rank1.
					robjStandardRankInfo.Sti_SizeLim	= vobjBuildCore.StdRank_StiLim.Size;
					robjStandardRankInfo.Sti_Lim		= vobjBuildCore.StdRank_StiLim.Rank1;
					robjStandardRankInfo.Sti_SizeUp1	= vobjBuildCore.StdRank_StiUp1.Size;
					robjStandardRankInfo.Sti_Up1		= vobjBuildCore.StdRank_StiUp1.Rank1;
					robjStandardRankInfo.Sti_SizeUp2	= vobjBuildCore.StdRank_StiUp2.Size;
					robjStandardRankInfo.Sti_Up2		= vobjBuildCore.StdRank_StiUp2.Rank1;
					
					// The Side rows complete the four Size-carrying groups, giving twenty-four of
					// the twenty-eight fields.
					robjStandardRankInfo.Side_SizeLim	= vobjBuildCore.StdRank_SideLim.Size;
					robjStandardRankInfo.Side_Lim		= vobjBuildCore.StdRank_SideLim.Rank1;
					robjStandardRankInfo.Side_SizeUp1	= vobjBuildCore.StdRank_SideUp1.Size;
					robjStandardRankInfo.Side_Up1		= vobjBuildCore.StdRank_SideUp1.Rank1;
					robjStandardRankInfo.Side_SizeUp2	= vobjBuildCore.StdRank_SideUp2.Size;
					robjStandardRankInfo.Side_Up2		= vobjBuildCore.StdRank_SideUp2.Rank1;
					
					// The Colu and Pipe rows form OFF/ON pairs and no Size member is read from
					// them, so each group contributes only two rank values.
					robjStandardRankInfo.Colu_OFF		= vobjBuildCore.StdRank_ColuOFF.Rank1;
					robjStandardRankInfo.Colu_ON		= vobjBuildCore.StdRank_ColuON.Rank1;
					
					robjStandardRankInfo.Pipe_OFF		= vobjBuildCore.StdRank_PipeOFF.Rank1;
					robjStandardRankInfo.Pipe_ON		= vobjBuildCore.StdRank_PipeON.Rank1;
					break;
					
				// Key 400295000 reads Rank2 from every row. Apart from the column, its assignments
				// match the Rank1 case line for line.
				case 400295000:
					robjStandardRankInfo.IDia_SizeLim	= vobjBuildCore.StdRank_IDiaLim.Size;
					robjStandardRankInfo.IDia_Lim		= vobjBuildCore.StdRank_IDiaLim.Rank2;
					robjStandardRankInfo.IDia_SizeUp1	= vobjBuildCore.StdRank_IDiaUp1.Size;
					robjStandardRankInfo.IDia_Up1		= vobjBuildCore.StdRank_IDiaUp1.Rank2;
					robjStandardRankInfo.IDia_SizeUp2	= vobjBuildCore.StdRank_IDiaUp2.Size;
					robjStandardRankInfo.IDia_Up2		= vobjBuildCore.StdRank_IDiaUp2.Rank2;
					
					robjStandardRankInfo.ODia_SizeLim	= vobjBuildCore.StdRank_ODiaLim.Size;
					robjStandardRankInfo.ODia_Lim		= vobjBuildCore.StdRank_ODiaLim.Rank2;
					robjStandardRankInfo.ODia_SizeUp1	= vobjBuildCore.StdRank_ODiaUp1.Size;
					robjStandardRankInfo.ODia_Up1		= vobjBuildCore.StdRank_ODiaUp1.Rank2;
					robjStandardRankInfo.ODia_SizeUp2	= vobjBuildCore.StdRank_ODiaUp2.Size;
					robjStandardRankInfo.ODia_Up2		= vobjBuildCore.StdRank_ODiaUp2.Rank2;
					
					robjStandardRankInfo.Sti_SizeLim	= vobjBuildCore.StdRank_StiLim.Size;
					robjStandardRankInfo.Sti_Lim		= vobjBuildCore.StdRank_StiLim.Rank2;
					robjStandardRankInfo.Sti_SizeUp1	= vobjBuildCore.StdRank_StiUp1.Size;
					robjStandardRankInfo.Sti_Up1		= vobjBuildCore.StdRank_StiUp1.Rank2;
					robjStandardRankInfo.Sti_SizeUp2	= vobjBuildCore.StdRank_StiUp2.Size;
					robjStandardRankInfo.Sti_Up2		= vobjBuildCore.StdRank_StiUp2.Rank2;
					
					robjStandardRankInfo.Side_SizeLim	= vobjBuildCore.StdRank_SideLim.Size;
					robjStandardRankInfo.Side_Lim		= vobjBuildCore.StdRank_SideLim.Rank2;
					robjStandardRankInfo.Side_SizeUp1	= vobjBuildCore.StdRank_SideUp1.Size;
					robjStandardRankInfo.Side_Up1		= vobjBuildCore.StdRank_SideUp1.Rank2;
					robjStandardRankInfo.Side_SizeUp2	= vobjBuildCore.StdRank_SideUp2.Size;
					robjStandardRankInfo.Side_Up2		= vobjBuildCore.StdRank_SideUp2.Rank2;
					
					robjStandardRankInfo.Colu_OFF		= vobjBuildCore.StdRank_ColuOFF.Rank2;
					robjStandardRankInfo.Colu_ON		= vobjBuildCore.StdRank_ColuON.Rank2;
					
					robjStandardRankInfo.Pipe_OFF		= vobjBuildCore.StdRank_PipeOFF.Rank2;
					robjStandardRankInfo.Pipe_ON		= vobjBuildCore.StdRank_PipeON.Rank2;
					break;
					
				// Key 490325000 reads Rank3 from every row, in the same field order as the cases
				// above.
				case 490325000:
					robjStandardRankInfo.IDia_SizeLim	= vobjBuildCore.StdRank_IDiaLim.Size;
					robjStandardRankInfo.IDia_Lim		= vobjBuildCore.StdRank_IDiaLim.Rank3;
					robjStandardRankInfo.IDia_SizeUp1	= vobjBuildCore.StdRank_IDiaUp1.Size;
					robjStandardRankInfo.IDia_Up1		= vobjBuildCore.StdRank_IDiaUp1.Rank3;
					robjStandardRankInfo.IDia_SizeUp2	= vobjBuildCore.StdRank_IDiaUp2.Size;
					robjStandardRankInfo.IDia_Up2		= vobjBuildCore.StdRank_IDiaUp2.Rank3;
					
					robjStandardRankInfo.ODia_SizeLim	= vobjBuildCore.StdRank_ODiaLim.Size;
					robjStandardRankInfo.ODia_Lim		= vobjBuildCore.StdRank_ODiaLim.Rank3;
					robjStandardRankInfo.ODia_SizeUp1	= vobjBuildCore.StdRank_ODiaUp1.Size;
					robjStandardRankInfo.ODia_Up1		= vobjBuildCore.StdRank_ODiaUp1.Rank3;
					robjStandardRankInfo.ODia_SizeUp2	= vobjBuildCore.StdRank_ODiaUp2.Size;
					robjStandardRankInfo.ODia_Up2		= vobjBuildCore.StdRank_ODiaUp2.Rank3;
					
					robjStandardRankInfo.Sti_SizeLim	= vobjBuildCore.StdRank_StiLim.Size;
					robjStandardRankInfo.Sti_Lim		= vobjBuildCore.StdRank_StiLim.Rank3;
					robjStandardRankInfo.Sti_SizeUp1	= vobjBuildCore.StdRank_StiUp1.Size;
					robjStandardRankInfo.Sti_Up1		= vobjBuildCore.StdRank_StiUp1.Rank3;
					robjStandardRankInfo.Sti_SizeUp2	= vobjBuildCore.StdRank_StiUp2.Size;
					robjStandardRankInfo.Sti_Up2		= vobjBuildCore.StdRank_StiUp2.Rank3;
					
					robjStandardRankInfo.Side_SizeLim	= vobjBuildCore.StdRank_SideLim.Size;
					robjStandardRankInfo.Side_Lim		= vobjBuildCore.StdRank_SideLim.Rank3;
					robjStandardRankInfo.Side_SizeUp1	= vobjBuildCore.StdRank_SideUp1.Size;
					robjStandardRankInfo.Side_Up1		= vobjBuildCore.StdRank_SideUp1.Rank3;
					robjStandardRankInfo.Side_SizeUp2	= vobjBuildCore.StdRank_SideUp2.Size;
					robjStandardRankInfo.Side_Up2		= vobjBuildCore.StdRank_SideUp2.Rank3;
					
					robjStandardRankInfo.Colu_OFF		= vobjBuildCore.StdRank_ColuOFF.Rank3;
					robjStandardRankInfo.Colu_ON		= vobjBuildCore.StdRank_ColuON.Rank3;
					
					robjStandardRankInfo.Pipe_OFF		= vobjBuildCore.StdRank_PipeOFF.Rank3;
					robjStandardRankInfo.Pipe_ON		= vobjBuildCore.StdRank_PipeON.Rank3;
					break;
					
				// Key 490365000 reads Rank7, not Rank4, so column numbers do not follow the order
				// of the cases. Traced through, IDia_Lim becomes StdRank_IDiaLim.Rank7, while
				// IDia_SizeLim still becomes StdRank_IDiaLim.Size, the same Size any other key
				// would give.
				case 490365000:
					robjStandardRankInfo.IDia_SizeLim	= vobjBuildCore.StdRank_IDiaLim.Size;
					robjStandardRankInfo.IDia_Lim		= vobjBuildCore.StdRank_IDiaLim.Rank7;
					robjStandardRankInfo.IDia_SizeUp1	= vobjBuildCore.StdRank_IDiaUp1.Size;
					robjStandardRankInfo.IDia_Up1		= vobjBuildCore.StdRank_IDiaUp1.Rank7;
					robjStandardRankInfo.IDia_SizeUp2	= vobjBuildCore.StdRank_IDiaUp2.Size;
					robjStandardRankInfo.IDia_Up2		= vobjBuildCore.StdRank_IDiaUp2.Rank7;
					
					robjStandardRankInfo.ODia_SizeLim	= vobjBuildCore.StdRank_ODiaLim.Size;
					robjStandardRankInfo.ODia_Lim		= vobjBuildCore.StdRank_ODiaLim.Rank7;
					robjStandardRankInfo.ODia_SizeUp1	= vobjBuildCore.StdRank_ODiaUp1.Size;
					robjStandardRankInfo.ODia_Up1		= vobjBuildCore.StdRank_ODiaUp1.Rank7;
					robjStandardRankInfo.ODia_SizeUp2	= vobjBuildCore.StdRank_ODiaUp2.Size;
					robjStandardRankInfo.ODia_Up2		= vobjBuildCore.StdRank_ODiaUp2.Rank7;
					
					robjStandardRankInfo.Sti_SizeLim	= vobjBuildCore.StdRank_StiLim.Size;
					robjStandardRankInfo.Sti_Lim		= vobjBuildCore.StdRank_StiLim.Rank7;
					robjStandardRankInfo.Sti_SizeUp1	= vobjBuildCore.StdRank_StiUp1.Size;
					robjStandardRankInfo.Sti_Up1		= vobjBuildCore.StdRank_StiUp1.Rank7;
					robjStandardRankInfo.Sti_SizeUp2	= vobjBuildCore.StdRank_StiUp2.Size;
					robjStandardRankInfo.Sti_Up2		= vobjBuildCore.StdRank_StiUp2.Rank7;
					
					robjStandardRankInfo.Side_SizeLim	= vobjBuildCore.StdRank_SideLim.Size;
					robjStandardRankInfo.Side_Lim		= vobjBuildCore.StdRank_SideLim.Rank7;
					robjStandardRankInfo.Side_SizeUp1	= vobjBuildCore.StdRank_SideUp1.Size;
					robjStandardRankInfo.Side_Up1		= vobjBuildCore.StdRank_SideUp1.Rank7;
					robjStandardRankInfo.Side_SizeUp2	= vobjBuildCore.StdRank_SideUp2.Size;
					robjStandardRankInfo.Side_Up2		= vobjBuildCore.StdRank_SideUp2.Rank7;
					
					robjStandardRankInfo.Colu_OFF		= vobjBuildCore.StdRank_ColuOFF.Rank7;
					robjStandardRankInfo.Colu_ON		= vobjBuildCore.StdRank_ColuON.Rank7;
					
					robjStandardRankInfo.Pipe_OFF		= vobjBuildCore.StdRank_PipeOFF.Rank7;
					robjStandardRankInfo.Pipe_ON		= vobjBuildCore.StdRank_PipeON.Rank7;
					break;
					
				// Key 520355000 reads Rank4 even though it follows the Rank7 case. Reordering
				// cases changes nothing in a switch. Changing a case's RankN suffix does change
				// results, because in this method that suffix is the only place a key is paired
				// with a column.
				case 520355000:
					robjStandardRankInfo.IDia_SizeLim	= vobjBuildCore.StdRank_IDiaLim.Size;
					robjStandardRankInfo.IDia_Lim		= vobjBuildCore.StdRank_IDiaLim.Rank4;
					robjStandardRankInfo.IDia_SizeUp1	= vobjBuildCore.StdRank_IDiaUp1.Size;
					robjStandardRankInfo.IDia_Up1		= vobjBuildCore.StdRank_IDiaUp1.Rank4;
					robjStandardRankInfo.IDia_SizeUp2	= vobjBuildCore.StdRank_IDiaUp2.Size;
					robjStandardRankInfo.IDia_Up2		= vobjBuildCore.StdRank_IDiaUp2.Rank4;
					
					robjStandardRankInfo.ODia_SizeLim	= vobjBuildCore.StdRank_ODiaLim.Size;
					robjStandardRankInfo.ODia_Lim		= vobjBuildCore.StdRank_ODiaLim.Rank4;
					robjStandardRankInfo.ODia_SizeUp1	= vobjBuildCore.StdRank_ODiaUp1.Size;
					robjStandardRankInfo.ODia_Up1		= vobjBuildCore.StdRank_ODiaUp1.Rank4;
					robjStandardRankInfo.ODia_SizeUp2	= vobjBuildCore.StdRank_ODiaUp2.Size;
					robjStandardRankInfo.ODia_Up2		= vobjBuildCore.StdRank_ODiaUp2.Rank4;
					
					robjStandardRankInfo.Sti_SizeLim	= vobjBuildCore.StdRank_StiLim.Size;
					robjStandardRankInfo.Sti_Lim		= vobjBuildCore.StdRank_StiLim.Rank4;
					robjStandardRankInfo.Sti_SizeUp1	= vobjBuildCore.StdRank_StiUp1.Size;
					robjStandardRankInfo.Sti_Up1		= vobjBuildCore.StdRank_StiUp1.Rank4;
					robjStandardRankInfo.Sti_SizeUp2	= vobjBuildCore.StdRank_StiUp2.Size;
					robjStandardRankInfo.Sti_Up2		= vobjBuildCore.StdRank_StiUp2.Rank4;
					
					robjStandardRankInfo.Side_SizeLim	= vobjBuildCore.StdRank_SideLim.Size;
					robjStandardRankInfo.Side_Lim		= vobjBuildCore.StdRank_SideLim.Rank4;
					robjStandardRankInfo.Side_SizeUp1	= vobjBuildCore.StdRank_SideUp1.Size;
					robjStandardRankInfo.Side_Up1		= vobjBuildCore.StdRank_SideUp1.Rank4;
					robjStandardRankInfo.Side_SizeUp2	= vobjBuildCore.StdRank_SideUp2.Size;
					robjStandardRankInfo.Side_Up2		= vobjBuildCore.StdRank_SideUp2.Rank4;
					
					robjStandardRankInfo.Colu_OFF		= vobjBuildCore.StdRank_ColuOFF.Rank4;
					robjStandardRankInfo.Colu_ON		= vobjBuildCore.StdRank_ColuON.Rank4;
					
					robjStandardRankInfo.Pipe_OFF		= vobjBuildCore.StdRank_PipeOFF.Rank4;
					robjStandardRankInfo.Pipe_ON		= vobjBuildCore.StdRank_PipeON.Rank4;
					break;
					
				// Key 520385000 reads Rank8, the highest column number used in this method.
				case 520385000:
					robjStandardRankInfo.IDia_SizeLim	= vobjBuildCore.StdRank_IDiaLim.Size;
					robjStandardRankInfo.IDia_Lim		= vobjBuildCore.StdRank_IDiaLim.Rank8;
					robjStandardRankInfo.IDia_SizeUp1	= vobjBuildCore.StdRank_IDiaUp1.Size;
					robjStandardRankInfo.IDia_Up1		= vobjBuildCore.StdRank_IDiaUp1.Rank8;
					robjStandardRankInfo.IDia_SizeUp2	= vobjBuildCore.StdRank_IDiaUp2.Size;
					robjStandardRankInfo.IDia_Up2		= vobjBuildCore.StdRank_IDiaUp2.Rank8;
					
					robjStandardRankInfo.ODia_SizeLim	= vobjBuildCore.StdRank_ODiaLim.Size;
					robjStandardRankInfo.ODia_Lim		= vobjBuildCore.StdRank_ODiaLim.Rank8;
					robjStandardRankInfo.ODia_SizeUp1	= vobjBuildCore.StdRank_ODiaUp1.Size;
					robjStandardRankInfo.ODia_Up1		= vobjBuildCore.StdRank_ODiaUp1.Rank8;
					robjStandardRankInfo.ODia_SizeUp2	= vobjBuildCore.StdRank_ODiaUp2.Size;
					robjStandardRankInfo.ODia_Up2		= vobjBuildCore.StdRank_ODiaUp2.Rank8;
					
					robjStandardRankInfo.Sti_SizeLim	= vobjBuildCore.StdRank_StiLim.Size;
					robjStandardRankInfo.Sti_Lim		= vobjBuildCore.StdRank_StiLim.Rank8;
					robjStandardRankInfo.Sti_SizeUp1	= vobjBuildCore.StdRank_StiUp1.Size;
					robjStandardRankInfo.Sti_Up1		= vobjBuildCore.StdRank_StiUp1.Rank8;
					robjStandardRankInfo.Sti_SizeUp2	= vobjBuildCore.StdRank_StiUp2.Size;
					robjStandardRankInfo.Sti_Up2		= vobjBuildCore.StdRank_StiUp2.Rank8;
					
					robjStandardRankInfo.Side_SizeLim	= vobjBuildCore.StdRank_SideLim.Size;
					robjStandardRankInfo.Side_Lim		= vobjBuildCore.StdRank_SideLim.Rank8;
					robjStandardRankInfo.Side_SizeUp1	= vobjBuildCore.StdRank_SideUp1.Size;
					robjStandardRankInfo.Side_Up1		= vobjBuildCore.StdRank_SideUp1.Rank8;
					robjStandardRankInfo.Side_SizeUp2	= vobjBuildCore.StdRank_SideUp2.Size;
					robjStandardRankInfo.Side_Up2		= vobjBuildCore.StdRank_SideUp2.Rank8;
					
					robjStandardRankInfo.Colu_OFF		= vobjBuildCore.StdRank_ColuOFF.Rank8;
					robjStandardRankInfo.Colu_ON		= vobjBuildCore.StdRank_ColuON.Rank8;
					
					robjStandardRankInfo.Pipe_OFF		= vobjBuildCore.StdRank_PipeOFF.Rank8;
					robjStandardRankInfo.Pipe_ON		= vobjBuildCore.StdRank_PipeON.Rank8;
					break;
					
				// Key 550385000 reads Rank5 for all twenty-eight fields.
				case 550385000:
					robjStandardRankInfo.IDia_SizeLim	= vobjBuildCore.StdRank_IDiaLim.Size;
					robjStandardRankInfo.IDia_Lim		= vobjBuildCore.StdRank_IDiaLim.Rank5;
					robjStandardRankInfo.IDia_SizeUp1	= vobjBuildCore.StdRank_IDiaUp1.Size;
					robjStandardRankInfo.IDia_Up1		= vobjBuildCore.StdRank_IDiaUp1.Rank5;
					robjStandardRankInfo.IDia_SizeUp2	= vobjBuildCore.StdRank_IDiaUp2.Size;
					robjStandardRankInfo.IDia_Up2		= vobjBuildCore.StdRank_IDiaUp2.Rank5;
					
					robjStandardRankInfo.ODia_SizeLim	= vobjBuildCore.StdRank_ODiaLim.Size;
					robjStandardRankInfo.ODia_Lim		= vobjBuildCore.StdRank_ODiaLim.Rank5;
					robjStandardRankInfo.ODia_SizeUp1	= vobjBuildCore.StdRank_ODiaUp1.Size;
					robjStandardRankInfo.ODia_Up1		= vobjBuildCore.StdRank_ODiaUp1.Rank5;
					robjStandardRankInfo.ODia_SizeUp2	= vobjBuildCore.StdRank_ODiaUp2.Size;
					robjStandardRankInfo.ODia_Up2		= vobjBuildCore.StdRank_ODiaUp2.Rank5;
					
					robjStandardRankInfo.Sti_SizeLim	= vobjBuildCore.StdRank_StiLim.Size;
					robjStandardRankInfo.Sti_Lim		= vobjBuildCore.StdRank_StiLim.Rank5;
					robjStandardRankInfo.Sti_SizeUp1	= vobjBuildCore.StdRank_StiUp1.Size;
					robjStandardRankInfo.Sti_Up1		= vobjBuildCore.StdRank_StiUp1.Rank5;
					robjStandardRankInfo.Sti_SizeUp2	= vobjBuildCore.StdRank_StiUp2.Size;
					robjStandardRankInfo.Sti_Up2		= vobjBuildCore.StdRank_StiUp2.Rank5;
					
					robjStandardRankInfo.Side_SizeLim	= vobjBuildCore.StdRank_SideLim.Size;
					robjStandardRankInfo.Side_Lim		= vobjBuildCore.StdRank_SideLim.Rank5;
					robjStandardRankInfo.Side_SizeUp1	= vobjBuildCore.StdRank_SideUp1.Size;
					robjStandardRankInfo.Side_Up1		= vobjBuildCore.StdRank_SideUp1.Rank5;
					robjStandardRankInfo.Side_SizeUp2	= vobjBuildCore.StdRank_SideUp2.Size;
					robjStandardRankInfo.Side_Up2		= vobjBuildCore.StdRank_SideUp2.Rank5;
					
					robjStandardRankInfo.Colu_OFF		= vobjBuildCore.StdRank_ColuOFF.Rank5;
					robjStandardRankInfo.Colu_ON		= vobjBuildCore.StdRank_ColuON.Rank5;
					
					robjStandardRankInfo.Pipe_OFF		= vobjBuildCore.StdRank_PipeOFF.Rank5;
					robjStandardRankInfo.Pipe_ON		= vobjBuildCore.StdRank_PipeON.Rank5;
					break;
					
				// Key 590440000, the last case listed, reads Rank6 rather than the highest column.
				case 590440000:
					robjStandardRankInfo.IDia_SizeLim	= vobjBuildCore.StdRank_IDiaLim.Size;
					robjStandardRankInfo.IDia_Lim		= vobjBuildCore.StdRank_IDiaLim.Rank6;
					robjStandardRankInfo.IDia_SizeUp1	= vobjBuildCore.StdRank_IDiaUp1.Size;
					robjStandardRankInfo.IDia_Up1		= vobjBuildCore.StdRank_IDiaUp1.Rank6;
					robjStandardRankInfo.IDia_SizeUp2	= vobjBuildCore.StdRank_IDiaUp2.Size;
					robjStandardRankInfo.IDia_Up2		= vobjBuildCore.StdRank_IDiaUp2.Rank6;
					
					robjStandardRankInfo.ODia_SizeLim	= vobjBuildCore.StdRank_ODiaLim.Size;
					robjStandardRankInfo.ODia_Lim		= vobjBuildCore.StdRank_ODiaLim.Rank6;
					robjStandardRankInfo.ODia_SizeUp1	= vobjBuildCore.StdRank_ODiaUp1.Size;
					robjStandardRankInfo.ODia_Up1		= vobjBuildCore.StdRank_ODiaUp1.Rank6;
					robjStandardRankInfo.ODia_SizeUp2	= vobjBuildCore.StdRank_ODiaUp2.Size;
					robjStandardRankInfo.ODia_Up2		= vobjBuildCore.StdRank_ODiaUp2.Rank6;
					
					robjStandardRankInfo.Sti_SizeLim	= vobjBuildCore.StdRank_StiLim.Size;
					robjStandardRankInfo.Sti_Lim		= vobjBuildCore.StdRank_StiLim.Rank6;
					robjStandardRankInfo.Sti_SizeUp1	= vobjBuildCore.StdRank_StiUp1.Size;
					robjStandardRankInfo.Sti_Up1		= vobjBuildCore.StdRank_StiUp1.Rank6;
					robjStandardRankInfo.Sti_SizeUp2	= vobjBuildCore.StdRank_StiUp2.Size;
					robjStandardRankInfo.Sti_Up2		= vobjBuildCore.StdRank_StiUp2.Rank6;
					
					robjStandardRankInfo.Side_SizeLim	= vobjBuildCore.StdRank_SideLim.Size;
					robjStandardRankInfo.Side_Lim		= vobjBuildCore.StdRank_SideLim.Rank6;
					robjStandardRankInfo.Side_SizeUp1	= vobjBuildCore.StdRank_SideUp1.Size;
					robjStandardRankInfo.Side_Up1		= vobjBuildCore.StdRank_SideUp1.Rank6;
					robjStandardRankInfo.Side_SizeUp2	= vobjBuildCore.StdRank_SideUp2.Size;
					robjStandardRankInfo.Side_Up2		= vobjBuildCore.StdRank_SideUp2.Rank6;
					
					robjStandardRankInfo.Colu_OFF		= vobjBuildCore.StdRank_ColuOFF.Rank6;
					robjStandardRankInfo.Colu_ON		= vobjBuildCore.StdRank_ColuON.Rank6;
					
					robjStandardRankInfo.Pipe_OFF		= vobjBuildCore.StdRank_PipeOFF.Rank6;
					robjStandardRankInfo.Pipe_ON		= vobjBuildCore.StdRank_PipeON.Rank6;
					break;
					
				// Any other key, including zero and negative numbers, returns false immediately
				// without reading vobjBuildCore. robjStandardRankInfo stays as it was constructed
				// at the top of the method.
				default:
					return false;
			}
			
			// This is reached only through a break from one of the eight cases, after all
			// twenty-eight fields have been set.
			return true;
		}
	}
}
