/*
 * Holds an error's code, name and description as three plain string properties backed by private
 * fields. Nothing validates the values, and each starts as null.
 */
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Data.Odbc;

namespace DORSANEX.CommonLibrary
{
    public class ErrorEntity
    {
        #region private var
        private string _ECode;
        private string _EName;
        private string _EDesc;
        #endregion private var
        #region public perop

        public string ECode
        {
            //کد خطا
            get { return _ECode; }
            set { _ECode = value; }
        }
        public string EName
        {
            //نام خطا
            get { return _EName; }
            set { _EName = value; }
        }
        public string EDesc
        {
            //توضیحات
            get { return _EDesc; }
            set { _EDesc = value; }
        }
        #endregion public perop

    }



}
