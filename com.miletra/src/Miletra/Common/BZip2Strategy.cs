namespace Miletra.Common
{
	#region references

	using System;


	#endregion

	public class BZip2Strategy : ZipUnZipStrategy
	{
        #region METHOD

        #region INTERFACE PART

		#region ZIP

        /// <summary>
        /// Empty implementation; calling it does nothing and creates no output file.
        /// </summary>
        public override void Zip(String[] args)
        {
        }

        /// <summary>
        /// CompressionLevel and BlockSize are accepted but ignored.
        /// </summary>
        public override void Zip(String FileToZip,String ZipedFile,int CompressionLevel,int BlockSize)
        {
        }

		#endregion ZIP

        #region UNZIP

        /// <summary>
        /// Empty implementation; no files are extracted.
        /// </summary>
        public override void UnZip(String[] args)
        {
        }

        #endregion UNZIP

        #region others

        /// <summary>
        /// determine whether the file designated by sZipFile is supported
        /// </summary>
        /// <param name="sZipFile">the file going to be tested</param>
        /// <returns>true:supported</returns>
        public override bool zipFileTest(String sZipFile)
        {
            // Always false, so callers will treat every file as unsupported by this strategy.
            return false;
        }

        #endregion others

        #endregion INTERFACE PART

        #endregion METHOD

	}
}
