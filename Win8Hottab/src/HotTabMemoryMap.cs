namespace Win8Hottab
{
    /// <summary>
    /// EC registers of the A-to-D converter: ADC01 and ADC10 select the channel of converter 0
    /// and 1 (values EC_ADC0_CH1, EC_ADC1_CH0); EC_ADC1_CH1 holds the reading of converter 1.
    /// </summary>
    public enum HotTabMemoryMap : uint
    {
        ADC01 = 0x90,
        ADC10 = 0x91,
        EC_ADC1_CH1 = 0x92,
        EC_ADC0_CH1 = 0x01,
        EC_ADC1_CH0 = 0x10
    }
}
