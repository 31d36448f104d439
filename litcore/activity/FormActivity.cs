using litcore.type;
using litsdk;

namespace litcore.activity
{
    /// <summary>
    /// 网页表单
    /// </summary>
    [ActivityInfo(Name = "Form", Index = 4, IsWinForm = true)]
    public class FormActivity : Activity
    {
        public override string Name { get; set; } = "Form";
        public override ActivityGroup Group { get { return ActivityGroup.Browser; } }
        public FormType FormType { get; set; }
        public string FormName { get; set; } = "";
        public string SourceVarName { get; set; } = "";
        public string TableVarName { get; set; } = "";
        public bool OnlyNameValue { get; set; }
        public bool ClearTable { get; set; }
        public bool RemoveAspNetInput { get; set; }
        public bool RemoveSubmit { get; set; }
    }
}
