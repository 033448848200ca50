/*
 * Holds the detail file name, the folder and six collect settings for the SJBraceBktR.F5 output.
 * Unlike the other process parameter classes here, it has no paper number and its default
 * constructor reads no frame data, so construction only assigns fields. The copy constructor
 * applies those defaults and then Copy overwrites all eight fields from the source.
 */
using zR4Language;

namespace LN
{
    public partial class zLNPara
    {
        public partial class ParameterTypes
        {
            public class ProcessBrsKumi
            {
                public string BrsKumiDetFileName;
                public string BrsKumiFolder;
                public Enums.Process.Collect BrsKumiAreaCollect;
                public Enums.Process.Collect BrsKumiPaintCollect;
                public Enums.Process.Collect BrsKumiNodeCollect;
                public Enums.Process.Collect BrsKumiGrpCollect;
                public Enums.Process.Collect BuildCollect;
                public Enums.Process.Collect ShipCollect;
                public ProcessBrsKumi()
                {
                    BrsKumiDetFileName = "SJBraceBktR.F5";
                    BrsKumiFolder = "";

                    // Every collect setting starts as Collect.File.
                    BrsKumiAreaCollect = Enums.Process.Collect.File;
                    BrsKumiPaintCollect = Enums.Process.Collect.File;
                    BrsKumiNodeCollect = Enums.Process.Collect.File;
                    BrsKumiGrpCollect = Enums.Process.Collect.File;
                    BuildCollect = Enums.Process.Collect.File;
                    ShipCollect = Enums.Process.Collect.File;
                }
                /// <summary>
                /// A null source throws NullReferenceException at the Copy call. The local is
                /// needed because this cannot be passed by ref in a class, and it still points at
                /// the new instance.
                /// </summary>
                public ProcessBrsKumi(ref ParameterTypes.ProcessBrsKumi vobjItem) : this()
                {
                    ParameterTypes.ProcessBrsKumi item = this;
                    vobjItem.Copy(ref item);
                }

                /// <summary>
                /// Writes all eight fields into robjItem in place. A null robjItem throws before
                /// any field changes, and string and enum values leave the two objects independent.
                /// </summary>
                public void Copy(ref ParameterTypes.ProcessBrsKumi robjItem)
                {
                    robjItem.BrsKumiDetFileName = this.BrsKumiDetFileName;
                    robjItem.BrsKumiFolder = this.BrsKumiFolder;
                    robjItem.BrsKumiAreaCollect = this.BrsKumiAreaCollect;
                    robjItem.BrsKumiPaintCollect = this.BrsKumiPaintCollect;
                    robjItem.BrsKumiNodeCollect = this.BrsKumiNodeCollect;
                    robjItem.BrsKumiGrpCollect = this.BrsKumiGrpCollect;
                    robjItem.BuildCollect = this.BuildCollect;
                    robjItem.ShipCollect = this.ShipCollect;

                }
            }
        }
    }
}
