namespace MiriNix
{
    /// <summary>
    /// Whether this copy is registered, which is what Config.IsReg holds. Nothing registers, so
    /// the unregistered limits stay in force.
    /// </summary>
    public class GetKey
    {
        /// <summary>
        /// frmProcess: unregistered, at most 5 tables and 5 views.
        /// </summary>
        public bool IsReg1()
        {
            return Config.IsReg;
        }

        /// <summary>
        /// ConvertDb: unregistered, at most 200 rows and 10 columns.
        /// </summary>
        public bool IsReg2()
        {
            return Config.IsReg;
        }
    }
}
