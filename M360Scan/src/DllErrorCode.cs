namespace M360Scan
{
    /// <summary>
    /// Results of the M360Api calls. NO_ERROR is the success value.
    /// </summary>
    public enum DllErrorCode
    {
        NO_ERROR = 0,
        NO_RESPONSE,
        DATA_LENGTH_ERROR,
        DATA_ERROR,
        COMMAND_ERROR,
        INVALID_OPEN,
        INTERF_PORT_NOT_AVAILABLE
    }
}
