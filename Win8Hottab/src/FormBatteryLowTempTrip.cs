namespace Win8Hottab
{
    /// <summary>
    /// Notice FormSetting shows when battery 1 is too cold on DC power and the screen brightness
    /// was lowered to the low-battery limit: FormBatteryLowTrip with its own message.
    /// </summary>
    public class FormBatteryLowTempTrip : FormBatteryLowTrip
    {
        public FormBatteryLowTempTrip()
        {
            this.labelMsg.Text = "Battery temperature is low. Screen brightness has been reduced.";
            this.Name = "FormBatteryLowTempTrip";
            this.Text = "FormBatteryLowTempTrip";
        }
    }
}
