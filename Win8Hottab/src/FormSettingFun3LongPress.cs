/*
 * Binds the shared long-press settings page to the F3 key by supplying its stored name, the
 * configured F3 long-press action, the F3 short-press page to switch to, and the F3 long-press
 * rotation flag kept in GlobalVariable.
 */
namespace Win8Hottab
{
    /// <summary>
    /// The F3 long-press page: FormSettingFun2LongPress bound to F3.
    /// </summary>
    public class FormSettingFun3LongPress : FormSettingFun2LongPress
    {
        public FormSettingFun3LongPress() : base("Function 3")
        {
            Name = "FormSettingFun3LongPress";
        }

        protected override string RegistryName
        {
            get { return "F3L"; }
        }

        protected override string LongPressAction
        {
            get { return GlobalVar.GlobalVariable.FnKey.F3.Long; }
        }

        protected override void ShowShortPressForm()
        {
            FormMain.formSetting.formSettingFun3ShortPress.ShowForm();
        }

        protected override bool RotationFlag
        {
            get { return GlobalVar.GlobalVariable.RotationFlagFormSettingFun3L; }
            set { GlobalVar.GlobalVariable.RotationFlagFormSettingFun3L = value; }
        }
    }
}
