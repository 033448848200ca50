/*
 * Holds four span values as public doubles, defaulting to 150 for seStBmSpan and 100 for the other
 * three. The copying constructor first applies these defaults through this(), then has the
 * source's Copy write all four fields onto the new instance.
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
            public class BuildStudBeam
            {
                public double seStBmSpan;
                public double seStBmSpanMin;
                public double seStBmESpan;
                public double seStBmJSpan;

                public BuildStudBeam()
                    : base()
                {
                    this.seStBmSpan = 150.0;
                    this.seStBmSpanMin = 100.0;
                    this.seStBmESpan = 100.0;
                    this.seStBmJSpan = 100.0;
                }
                public BuildStudBeam(ref zLNPara.ParameterTypes.BuildStudBeam vobjItem)
                    : this()
                {
                    // 注)自分への代入が可能
                    zLNPara.ParameterTypes.BuildStudBeam objThis;
                    // Inside a class, this is read-only and cannot be passed by ref, so it is
                    // stored in a local that Copy can take by ref.
                    objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                public void Copy(ref zLNPara.ParameterTypes.BuildStudBeam robjItem)
                {
                    robjItem.seStBmSpan = this.seStBmSpan;
                    robjItem.seStBmSpanMin = this.seStBmSpanMin;
                    robjItem.seStBmESpan = this.seStBmESpan;
                    robjItem.seStBmJSpan = this.seStBmJSpan;
                }
            }
        }
    }
}
