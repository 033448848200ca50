/*
 * Holds the settings for one process: an output file name, a folder, an OutZaiType choice and six
 * Collect choices. The defaults are a fixed file name, string.Empty for the folder,
 * OutZaiType.Type1 and Collect.File for every collect field. The copying constructor applies those
 * defaults, then copies all nine fields from the source through Copy.
 */
namespace LN
{
    public partial class zLNPara
    {
        public partial class ParameterTypes
        {
            /// <summary>
            /// プロセス入力用データ
            /// </summary>
            public class ProcessColCut
            {
                //工作図
                public string DetFileName;
                public string Folder;
                /// <summary>
                /// OutZaiType is the one field this class has beyond the shared file, folder and
                /// collect fields, and Copy carries it along with the rest.
                /// </summary>
                public Enums.ProcessColCut.OutZaiType OutZaiType;
                //ファイル集計列
                public Enums.Process.Collect AreaCollect;
                public Enums.Process.Collect PaintCollect;
                public Enums.Process.Collect NodeCollect;
                public Enums.Process.Collect GrpCollect;
                public Enums.Process.Collect BuildCollect;
                public Enums.Process.Collect ShipCollect;

                public ProcessColCut()
                    : base()
                {
                    DetFileName = "SjColCutR.F5";
                    Folder = string.Empty;
                    OutZaiType = Enums.ProcessColCut.OutZaiType.Type1;

                    AreaCollect = Enums.Process.Collect.File;
                    PaintCollect = Enums.Process.Collect.File;
                    NodeCollect = Enums.Process.Collect.File;
                    GrpCollect = Enums.Process.Collect.File;
                    BuildCollect = Enums.Process.Collect.File;
                    ShipCollect = Enums.Process.Collect.File;
                }
                /// <summary>
                /// Copy receives the new instance as its target, not the source, so values flow
                /// from vobjItem into this.
                /// </summary>
                public ProcessColCut(ref zLNPara.ParameterTypes.ProcessColCut vobjItem)
                    : this()
                {
                    // 注)自分への代入が可能
                    zLNPara.ParameterTypes.ProcessColCut objThis;
                    // Inside a class, this is read-only and cannot be passed by ref, hence the
                    // local.
                    objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                public void Copy(ref zLNPara.ParameterTypes.ProcessColCut robjItem)
                {
                    robjItem.DetFileName = this.DetFileName;
                    robjItem.Folder = this.Folder;
                    robjItem.OutZaiType = this.OutZaiType;
                    robjItem.AreaCollect = this.AreaCollect;
                    robjItem.PaintCollect = this.PaintCollect;
                    robjItem.NodeCollect = this.NodeCollect;
                    robjItem.GrpCollect = this.GrpCollect;
                    robjItem.BuildCollect = this.BuildCollect;
                    robjItem.ShipCollect = this.ShipCollect;
                }
            }
        }
    }
}
