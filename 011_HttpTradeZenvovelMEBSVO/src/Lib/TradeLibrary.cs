/*
 * Keeps the per-instance connection state for every protocol call: the URL, the logging switch,
 * the session ID that Logon stores and later session-bearing requests send, and the one request in
 * flight that Dispose can abort. Every public call builds its request VO, passes it through
 * Request, and on a reply copies the result block into the interface's response VO, mostly through
 * Fill. Initialize resets the session to 0, so a Logon has to follow it before session-bearing
 * calls carry a real session.
 */
using System;
using System.Net;
using EncryptInterface;
using ToolsLibrary.IO;
using ToolsLibrary.XmlUtil;
using TradeInterface.Zenvovel.DataVO;
using HttpTrade.Zenvovel.MEBS.VO;

namespace HttpTrade.Zenvovel.MEBS.Lib
{
    /// <summary>
    /// MEBS trade library: turns each request into its XML message, POSTs it to CommunicationUrl
    /// and reads the reply into the response VO. A call that gets no reply returns null.
    /// </summary>
    public partial class TradeLibrary : IDisposable
    {
        public string CommunicationUrl = string.Empty;
        public EncryptHelper MyEncrypthelper;
        public bool IsWriteLog = false;

        /// <summary>The session that the last logon through this library opened.</summary>
        private long sessionID = 0L;
        /// <summary>
        /// Set while a POST is in flight and cleared in Request's finally block; Dispose copies it
        /// into a local first, so the null check and the Abort act on the same reference.
        /// </summary>
        private HttpWebRequest currentRequest;

        public void Initialize()
        {
            sessionID = 0L;
            if (IsWriteLog)
            {
                WriteLog.WriteMsg("TradeLibrary: " + CommunicationUrl);
            }
        }

        /// <summary>Stops a request that is still waiting for its reply.</summary>
        public void Dispose()
        {
            HttpWebRequest request = currentRequest;
            if (request != null)
            {
                request.Abort();
            }
        }

        /// <summary>Sends the request and reads the reply message; null when no reply comes.</summary>
        protected T Request<T>(ReqVO reqVO) where T : RepVO, new()
        {
            // The message is built before the try, so an exception while serialising the request
            // is not caught here and reaches the caller instead of becoming null.
            string xml = XmlMessage.ToXml("REQ", reqVO.Name, reqVO);
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(CommunicationUrl);
                currentRequest = request;
                string reply = XmlMessage.Post(request, xml);
                if (IsWriteLog)
                {
                    WriteLog.WriteMsg("TradeLibrary: " + xml + " -> " + reply);
                }
                return XmlMessage.FromXml<T>(reply);
            }
            catch (Exception ex)
            {
                // Any exception inside the try, including one caused by Dispose aborting the
                // request, is logged whether or not IsWriteLog is set, and becomes null, which
                // each caller passes on.
                WriteLog.WriteMsg("TradeLibrary " + reqVO.Name + ": " + ex.Message);
                return null;
            }
            finally
            {
                currentRequest = null;
            }
        }

        /// <summary>
        /// Copies the common return code and message into the response and returns that same
        /// object, so callers create, fill and assign in one expression while keeping the derived
        /// type.
        /// </summary>
        private static T Fill<T>(T responseVO, RepResult result) where T : ResponseVO
        {
            responseVO.RetCode = result.RetCode;
            responseVO.RetMessage = result.RetMessage;
            return responseVO;
        }

        /// <summary>
        /// Shared by CheckUser and Logoff: a session-bearing request whose reply holds only the
        /// result block.
        /// </summary>
        private ResponseVO UserRequest(string name, string userID)
        {
            UserReqVO reqVO = new UserReqVO(name);
            reqVO.UserID = userID;
            reqVO.SessionID = sessionID;
            ResultRepVO repVO = Request<ResultRepVO>(reqVO);
            return repVO == null ? null : Fill(new ResponseVO(), repVO.Result);
        }

        /// <summary>
        /// 登录
        /// </summary>
        public LogonResponseVO Logon(LogonRequestVO req)
        {
            LogonReqVO reqVO = new LogonReqVO();
            reqVO.UserID = req.UserID;
            reqVO.Password = req.Password;
            reqVO.RegisterWord = req.RegisterWord;
            reqVO.VersionInfo = req.VersionInfo;
            LogonRepVO repVO = Request<LogonRepVO>(reqVO);
            if (repVO == null)
            {
                return null;
            }
            LogonResponseVO responseVO = Fill(new LogonResponseVO(), repVO.Result);
            // The session is stored whenever a reply arrives, before the caller sees RetCode, and
            // every later UserReqVO from this instance sends it.
            sessionID = repVO.Result.SessionID;
            responseVO.LastTime = repVO.Result.LastTime;
            responseVO.LastIP = repVO.Result.LastIP;
            responseVO.ChgPWD = repVO.Result.ChgPWD;
            return responseVO;
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        public ResponseVO ChangePwd(ChgPwdRequestVO req)
        {
            ChangePwdReqVO reqVO = new ChangePwdReqVO();
            reqVO.UserID = req.UserID;
            reqVO.OldPassword = req.OldPassword;
            reqVO.NewPassword = req.NewPassword;
            // No session is sent here; only the user ID and both passwords go out.
            ResultRepVO repVO = Request<ResultRepVO>(reqVO);
            return repVO == null ? null : Fill(new ResponseVO(), repVO.Result);
        }

        /// <summary>
        /// 验证用户是否在线
        /// </summary>
        public ResponseVO CheckUser(string userID)
        {
            return UserRequest(ProtocolName.check_user, userID);
        }

        /// <summary>
        /// 注销
        /// </summary>
        public ResponseVO Logoff(string userID)
        {
            return UserRequest(ProtocolName.logoff, userID);
        }

        /// <summary>
        /// 会员资金查询
        /// </summary>
        public FirmFundsResponseVO FirmFunds(string userID)
        {
            FirmFundsReqVO reqVO = new FirmFundsReqVO();
            reqVO.UserID = userID;
            reqVO.SessionID = sessionID;
            FirmFundsRepVO repVO = Request<FirmFundsRepVO>(reqVO);
            if (repVO == null)
            {
                return null;
            }
            // Filled field by field rather than through Fill, copying the firm's ID, amount and
            // real funds as well.
            FirmFundsResponseVO responseVO = new FirmFundsResponseVO();
            responseVO.RetCode = repVO.Result.RetCode;
            responseVO.RetMessage = repVO.Result.RetMessage;
            responseVO.FirmID = repVO.Result.FirmID;
            responseVO.AmountMoney = repVO.Result.AmountMoney;
            responseVO.RealFunds = repVO.Result.RealFunds;
            return responseVO;
        }

        /// <summary>
        /// 获取最新委托号或成交号
        /// </summary>
        public GetNumResponseVO GetNum(GetNumRequestVO req)
        {
            GetNumReqVO reqVO = new GetNumReqVO();
            reqVO.UserID = req.UserID;
            // Like ChangePwd this request carries no session; only Number is copied into the
            // response, as text.
            GetNumRepVO repVO = Request<GetNumRepVO>(reqVO);
            if (repVO == null)
            {
                return null;
            }
            GetNumResponseVO responseVO = new GetNumResponseVO();
            responseVO.Number = repVO.Result.Number.ToString();
            return responseVO;
        }
    }
}
