/*
 * Lazily creates one shared instance that reads the DevExpress DPI scale factor once and exposes
 * it as DPIRate.
 */
namespace NSEC.Common.Controls.Core
{
    public class ScreenDPI
    {
        static ScreenDPI instance;

        public static ScreenDPI GetInstance()
        {
            if (instance == null)
            {
                instance = new ScreenDPI();
            }
            return instance;
        }

        private ScreenDPI()
        {
         
            try
            {
                // If reading the factor throws, the exception is swallowed and dpirate keeps its
                // initializer value of 1.
                dpirate = DevExpress.Skins.DpiProvider.Default.DpiScaleFactor;
            
            }
            catch
            {
            }
         

        }

     

        //DPI 缩放比例
        private double dpirate = 1;

        /// <summary>
        /// Returns the value cached at construction, not a fresh reading.
        /// </summary>
        public double DPIRate
        {
            get
            { 
             return dpirate; 
         

         }
        }
 
    }
}
