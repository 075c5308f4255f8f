/*
 * Gives the program one object through which it calls a remote web service, turning any exception
 * from the service into a fixed per-method default value. Init builds the proxy and its https URL
 * and marks the engine ready; Destroy drops the proxy. Each service call first checks IsInited and
 * IsEnable. It then forwards its arguments, in most cases together with UserId and CheckString,
 * which the caller must set beforehand, and swallows any exception. Replies of CheckUser are split
 * into a numeric code and a message by Get1String and Get2String.
 */
using System;

namespace NetEngine
{
    public class NetEngine
    {
        /// <summary>
        /// True only after Init has run to completion without an exception; Destroy clears it.
        /// Every service call returns its default while it is false.
        /// </summary>
        public bool IsInited
        {
            get
            {
                return _isInited;
            }

        }
        /// <summary>
        /// Lets the caller pause all service calls without dropping the proxy: while false, every
        /// call returns its default. Init sets it to true and Destroy sets it to false.
        /// </summary>
        public bool IsEnable
        {
            get
            {
                return _isEnable;
            }
            set
            {
                _isEnable = value;
            }
        }
        /// <summary>
        /// Read by the calls only after the IsInited check, since it is null before Init and after
        /// Destroy.
        /// </summary>
        private WebService.Service NetService
        {
            get
            {
                return _netService;
            }
        }
        public string Address
        {
            get
            {
                return _address;
            }
        }
        public int Port
        {
            get
            {
                return _port;
            }
        }
        public string SubAddress
        {
            get
            {
                return _subAddress;
            }
        }
        /// <summary>
        /// Sent with most calls to name the user on the server. It starts at -1, and neither Init
        /// nor Destroy changes it, so set it before calling user-scoped methods.
        /// </summary>
        public int UserId
        {
            get
            {
                return _userId;
            }
            set
            {
                _userId = value;
            }
        }
        /// <summary>
        /// Sent with the same calls as UserId; it starts empty and is kept across Init and Destroy.
        /// </summary>
        public string CheckString
        {
            get
            {
                return _checkString;
            }
            set
            {
                _checkString = value;
            }
        }

        /// <summary>
        /// Rebuilds the proxy from scratch. The old proxy is dropped and IsInited is cleared first,
        /// so a failed Init cannot leave the engine marked ready. The service then waits up to
        /// 15000 ms, or 15 s, for each call.
        /// </summary>
        public void Init(string address, int port, string subAddress)
        {
            _netService = null;
            _isInited = false;
            try
            {
                _netService = new WebService.Service();
                _netService.Timeout = 15000;

                // A null address or subAddress throws here. The catch below then leaves IsInited
                // false, while IsEnable keeps its earlier value.
                address = address.Trim();
                subAddress = subAddress.Trim();

                if (address.ToLower().StartsWith("http://"))
                {
                    address = address.Substring(7);
                }
                _address = address;
                _port = port;
                _subAddress = subAddress;

                string strSubAddress = "";
                // An empty sub address adds no extra segment, which keeps a double slash out of
                // the URL.
                if (subAddress.Length > 0)
                {
                    strSubAddress = subAddress + "/";
                }

                string url = String.Format("https://{0}:{1}/{2}{3}",	_address, _port.ToString(), strSubAddress, _serviceSubAddress);
                _netService.Url = url;

                _isInited = true;
                _isEnable = true;
            }
            catch
            {
            }

        }
        /// <summary>
        /// Drops the proxy and clears both flags, so Init must run again before any call returns
        /// anything but its default. UserId and CheckString are kept.
        /// </summary>
        public void Destroy()
        {
            _netService = null;
            _isInited = false;
            _isEnable = false;
        }
        /// 验证用户
        public int CheckUser(string userName, string passWord, ref string RMessage)
        {
            // Returns -1 without touching RMessage when the engine is not ready. Otherwise the
            // reply is split at its first colon, so "0:OK" yields 0 and RMessage "OK". If the call
            // throws, strRet keeps the default connection-failure reply, so RMessage gets that
            // text and the result stays -1. If the text before the colon is not an integer,
            // int.Parse throws and the result stays -1, but RMessage still receives the reply's
            // text after the colon.
            int ret = -1;
            string strRet = "-1:无法连接服务器！";
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                strRet = NetService.CheckUser(userName, passWord);
                ret = int.Parse(Get1String(strRet, ':'));
            }
            catch
            {
            }
            RMessage = Get2String(strRet, ':');
            return ret;
        }
        /// 检查服务器是否就绪
        public bool CheckServer()
        {
            // Sends neither UserId nor CheckString, so it works before UserId is set. False covers
            // both an unready engine and any failure of the call.
            bool ret = false;
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.IsServiceReady();
            }
            catch
            {
            }
            return ret;
        }
        /// 存储设置项
        public bool SetSettingValue(string key, string value)
        {
            // This and every call below follows one pattern. The default held in ret is returned
            // unchanged when the engine is not ready or the service call throws, so that value
            // also stands for a server reply equal to the default.
            bool ret = false;
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.SetSettingValue(UserId, key, value, CheckString);
            }
            catch
            {
            }
            return ret;
        }

        /// 取出设置项
        public string GetSettingValue(string key)
        {
            string ret = "";
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.GetSettingValue(UserId, key, CheckString);
            }
            catch
            {
            }
            return ret;

        }
        /// 取用户所有专业
        public model.Domain[] GetAllDomain()
        {
            // An empty array rather than null comes back when the engine is not ready or the call
            // throws, so the result can be iterated without a null check in those cases. Whatever
            // the service returns is passed through as is.
            model.Domain[] ret = new model.Domain[0];
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.GetAllDomain(UserId, CheckString);
            }
            catch
            {
            }
            return ret;
        }
        /// 取用户所有词典
        public model.Language[] GetAllLanguage()
        {
            model.Language[] ret = new model.Language[0];
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.GetAllLanguage(UserId, CheckString);
            }
            catch
            {
            }
            return ret;
        }

        /// 取用户所有发音类型
        public model.Speech[] GetAllSpeech()
        {
            model.Speech[] ret = new model.Speech[0];
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.GetAllSpeech(UserId, CheckString);
            }
            catch
            {
            }
            return ret;
        }

        /// 取用户所有语言设置
        public model.LanguageInfo[] GetAllLanguageInfo()
        {
            model.LanguageInfo[] ret = new model.LanguageInfo[0];
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.GetAllLanguageInfo(UserId, CheckString);
            }
            catch
            {
            }
            return ret;
        }

        #region 字符串函数
        /// <summary>
        /// Returns the text before the first occurrence of split, or "" when value is null, empty
        /// or has no separator. Example: "12:ab:c" with ':' gives "12".
        /// </summary>
        public string Get1String(string value, char split)
        {
            string ret = value;
            if (value == null)
            {
                return "";
            }
            if (value.Length < 1)
            {
                return "";
            }
            int pos = value.IndexOf(split);
            if (pos < 0)
            {
                return "";
            }
            ret = value.Substring(0, pos);
            return ret;
        }
        /// <summary>
        /// Returns the text after the first occurrence of split, keeping any later separators, or
        /// "" when value is null, empty or has no separator. Example: "12:ab:c" gives "ab:c", and
        /// "12:" gives "".
        /// </summary>
        public string Get2String(string value, char split)
        {
            string ret = value;
            if (value == null)
            {
                return "";
            }
            if (value.Length < 1)
            {
                return "";
            }
            int pos = value.IndexOf(split);
            if (pos < 0)
            {
                return "";
            }
            ret = value.Substring(pos + 1);
            return ret;
        }
        #endregion

        ///////////////////////////////////////////////////////////////////
        #region 版本验证相关
        #region --- 2点心跳通知 ---

        /// 登录通知
        public int Login(int varInt, string varString)
        {
            // Returns -1 when the engine is not ready or the call throws. Bump and Logout below
            // follow the same shape, with the same default and arguments.
            int ret = -1;
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.Login(UserId, varInt, varString, CheckString);
            }
            catch
            {
            }
            return ret;
        }

        /// 跳动通知
        public int Bump(int varInt, string varString)
        {
            int ret = -1;
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.Bump(UserId, varInt, varString, CheckString);
            }
            catch
            {
            }
            return ret;
        }

        /// 注销通知
        public int Logout(int varInt, string varString)
        {
            int ret = -1;
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.Logout(UserId, varInt, varString, CheckString);
            }
            catch
            {
            }
            return ret;
        }
        #endregion
        #endregion
        ///////////////////////////////////////////////////////////////////
        #region 发送消息相关
        /// 发送消息
        public int SendMessage(model.Message msg)
        {
            int ret = -1;
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.SendMessage(UserId, msg, CheckString);
            }
            catch
            {
            }
            return ret;
        }
        /// 取消息
        public model.Message[] GetMessage(string user, int msgType, long lastDate, out long rLastDate)
        {
            model.Message[] ret = new model.Message[0];
            // The out value is assigned before the readiness checks because every return path must
            // set it, so an unready engine hands the caller its own lastDate back. Only the
            // service call replaces it.
            rLastDate = lastDate;

            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.GetMessage(UserId, user, msgType, lastDate, CheckString, out rLastDate);
            }
            catch
            {
            }
            return ret;
        }
        #endregion
        ///////////////////////////////////////////////////////////////////
        #region 发送文件相关
        /// 初始化发送文件
        public string InitTransFile(model.TransFile transFile)
        {
            // The failure default is the text "-5", the same code the int-returning transfer calls
            // below use, so failures read alike even though this reply is a string.
            string ret = (-5).ToString();
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.InitTransFile(UserId, transFile, CheckString);
            }
            catch
            {
            }
            return ret;
        }
        /// 发送文件
        public int TransFile(string fileName, int posBegin, int len, byte[] data)
        {
            // posBegin and len are passed through unchanged; this class checks neither of them
            // against data.Length.
            int ret = -5;
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.TransFile(UserId, fileName, posBegin, len, data, CheckString);
            }
            catch
            {
            }
            return ret;
        }
        /// 取消发送
        public int CancelTransFile(string fileName)
        {
            int ret = -5;
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.CancelTransFile(UserId, fileName, CheckString);
            }
            catch
            {
            }
            return ret;
        }
        /// 取发送文件资料
        public model.TransFile[] GetUserTransFile(string user, int fileType, long lastDate, out long rLastDate)
        {
            // rLastDate is handled as in GetMessage: it starts as lastDate, so an unready engine
            // returns the caller's own value.
            rLastDate = lastDate;

            model.TransFile[] ret = new model.TransFile[0];
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.GetUserTransFile(UserId, user, fileType, lastDate, CheckString, out rLastDate);
            }
            catch
            {
            }
            return ret;
        }
        /// 取文件数据
        public int GetFileData(string fileName, int posBegin, int len, out byte[] data)
        {
            // data must be set on every path, so it starts as an empty array; an unready engine
            // returns -5 with no bytes.
            data = new byte[0];

            int ret = -5;
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.GetFileData(UserId, fileName, posBegin, len, CheckString, out data);
            }
            catch
            {
            }
            return ret;
        }
        /// 服务器等待文件
        public int WaitTransFile(string fileName)
        {
            int ret = -5;
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.WaitTransFile(UserId, fileName, CheckString);
            }
            catch
            {
            }
            return ret;
        }
        /// 应答文件
        public int AnswerTransFile(string fileName)
        {
            int ret = -5;
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.AnswerTransFile(UserId, fileName, CheckString);
            }
            catch
            {
            }
            return ret;
        }

        /// 最大文件限制
        public int GetMaxTransFileSize()
        {
            // The fallback limit is 100 whenever the engine is not ready or the call throws.
            int ret = 100;
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.GetMaxTransFileSize(UserId, CheckString);
            }
            catch
            {
            }
            return ret;
        }
        #endregion
        ///////////////////////////////////////////////////////////////////
        #region 应用类型相关
        /// 应用类型
        public int GetAppVerType()
        {
            // This fallback type applies both before Init and when the call fails.
            int ret = 1;//基站
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.GetAppVerType(UserId, CheckString);
            }
            catch
            {
            }
            return ret;
        }

        public bool GetIsNeedRecordLog()
        {

            bool ret = false;
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.IsNeedRecordLog(UserId, CheckString);
            }
            catch
            {
            }
            return ret;
        }
        public string GetUserNoteTitle()
        {
            string ret = "";
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.GetUserNoteTitle(UserId, CheckString);
            }
            catch
            {
            }
            return ret;

        }
        public string GetUserNoteText()
        {
            string ret = "";
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.GetUserNoteText(UserId, CheckString);
            }
            catch
            {
            }
            return ret;

        }

        public string GetAppVerCode()
        {
            string ret = "";
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.GetAppVerCode(UserId, CheckString);
            }
            catch
            {
            }
            return ret;
        }
        public bool GetIsOnlyAsDict()
        {
            bool ret = false;
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.GetIsOnlyAsDict(UserId, CheckString);
            }
            catch
            {
            }
            return ret;
        }
        public bool GetIsEnableTrans()
        {
            // Unlike GetIsNeedRecordLog, GetIsEnableIM and the other flag getters that fall back
            // to false, this getter returns true when the engine is unready or the call fails.
            // GetIsEnablePlugTrans does the same.
            bool ret = true;//基站默认允许翻译
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.GetIsEnableTrans(UserId, CheckString);
            }
            catch
            {
            }
            return ret;
        }
        public bool GetIsEnablePlugTrans()
        {
            bool ret = true;//基站默认允许翻译
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.GetIsEnablePlugTrans(UserId, CheckString);
            }
            catch
            {
            }
            return ret;
        }
        public bool GetIsEnableIM()
        {
            bool ret = false;
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.GetIsEnableIM(UserId, CheckString);
            }
            catch
            {
            }
            return ret;
        }
        public bool GetIsEnableProjectManager()
        {
            bool ret = false;
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.GetIsEnableProjectManager(UserId, CheckString);
            }
            catch
            {
            }
            return ret;
        }
        /// <summary>
        /// Forwards only varString, without UserId or CheckString, so it works before a user is
        /// set. GetClientAppVerCode below does the same with its two strings.
        /// </summary>
        public bool GetIsEnableOnlineUpdate(string varString)
        {
            bool ret = false;
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.GetIsEnableOnlineUpdate(varString);
            }
            catch
            {
            }
            return ret;

        }
        #endregion

        #region 在线更新相关
        public string GetClientAppVerCode(string AppType, string varString)
        {
            string ret = "";
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.GetClientAppVerCode(AppType, varString);
            }
            catch
            {
            }
            return ret;
        }
        /// 初始化发送文件
        public string UpdateInitGetFile(model.TransFile transFile, out int fileSize)
        {
            string ret = (-5).ToString();
            // fileSize is set to 0 before the checks, so it is assigned on every path; only the
            // service call replaces it and the "-5" text.
            fileSize = 0;
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.UpdateInitGetFile(UserId, transFile, CheckString, out fileSize);
            }
            catch
            {
            }
            return ret;

        }
        /// 接收文件
        public int UpdateGetFileData(string fileName, int posBegin, int len, out byte[] data)
        {
            // data is assigned up front, as in GetFileData, so an unready engine returns -5 with
            // an empty array.
            data = new byte[0];
            int ret = -5;
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable) {
                return ret;
            }
            try
            {
                ret = NetService.UpdateGetFileData(UserId, fileName, posBegin, len, CheckString, out data);
            }
            catch
            {
            }
            return ret;

        }
        /// 取消发送
        public int UpdateCancelGetFile(string fileName)
        {
            int ret = -5;
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.UpdateCancelGetFile(UserId, fileName, CheckString);
            }
            catch
            {
            }
            return ret;
        }
        /// 接收完毕
        public int UpdateFinalGetFile(string fileName)
        {
            // Shares the -5 default with UpdateCancelGetFile, UpdateGetFileData and the transfer
            // calls above.
            int ret = -5;
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                ret = NetService.UpdateFinalGetFile(UserId, fileName, CheckString);
            }
            catch
            {
            }
            return ret;

        }

        public int UpdateGetMaxTransFileSize()
        {
            int ret = 100;
            if (!IsInited)
            {
                return ret;
            }
            if (!IsEnable)
            {
                return ret;
            }

            try
            {
                // Shares the fallback of 100 with GetMaxTransFileSize, but asks the server through
                // the update-side call.
                ret = NetService.UpdateGetMaxTransFileSize(UserId, CheckString);
            }
            catch
            {
            }
            return ret;

        }
        #endregion

        /// <summary>
        /// Both flags start false, so every call returns its default until Init succeeds.
        /// </summary>
        private bool _isInited = false;
        private bool _isEnable = false;
        private WebService.Service _netService = null;
        /// <summary>
        /// Address, Port and SubAddress report these values until Init replaces them.
        /// </summary>
        private string _address = "localhost";
        private int _port = 80;
        private string _subAddress = "TransServer";
        /// <summary>
        /// Fixed path appended after the sub address to form the service URL in Init.
        /// </summary>
        private string _serviceSubAddress = "Service/Service.asmx";
        /// <summary>
        /// -1 and an empty string are what user-scoped calls send until the caller sets UserId and
        /// CheckString.
        /// </summary>
        private int _userId = -1;
        private string _checkString = "";
    }
}
