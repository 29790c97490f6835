/*
 * Builds the binary system-time query. Callers set UserID, SessionID and EncryptCode, then
 * SendRequestVO writes those values to the stream under protocol ID 2. GetBinaryResponseVO
 * supplies a SysTimeQueryResponseVO to receive the answer, and ToString gives a readable tag dump
 * of the same fields.
 */
namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
	using System;
	using System.Text;
	using CommunicateInterface.Zenvovel.VO.BinaryVO;
	using CommunicateInterface.Zenvovel.VO.XmlVO;
	using ReactProtocol.Zenvovel.VO;
	using ReactProtocol.Zenvovel.VO.ReactResponseVO;
	using UtilCommon.IO;

	/// <summary>
	/// 类:系统时间查询
	/// </summary>
	public class SysTimeQueryRequestVO : BinaryRequestVO
	{

		private string USER_ID;

		private string SESSION_ID;

		public override string ToString()
		{
			StringBuilder buffer = new StringBuilder("");
			buffer.Append("##########" + EBinaryName.sys_time_query.ToString() + "##########\r\n");

                        buffer.Append("<USER_ID>" + USER_ID + "</USER_ID>");
			buffer.Append("<SESSION_ID>" + SESSION_ID + "</SESSION_ID>");
			buffer.Append("<EC>" + EC + "</EC>");
			return buffer.ToString();
		}

		public override BinaryResponseVO GetBinaryResponseVO()
		{
			return new SysTimeQueryResponseVO();
		}

		public override bool IsSafeCommunicateUrl()
		{
			return true;
		}

		public string UserID
		{
			get
			{
				return this.USER_ID;
			}
			set
			{
				this.USER_ID = value;
			}
		}

		public long SessionID
		{
			get
			{
				// SessionID is kept as a string and converted on each read, so setting 42 stores
				// "42" and reading it returns 42 through StrToLong.
				return UtilCommon.ConvertType.StrToLong(this.SESSION_ID);
			}
			set
			{
				this.SESSION_ID = value.ToString();
			}
		}

		/// <summary>
		/// 加密编码
		/// </summary>
		public string EncryptCode
		{
			get
			{
				return this.EC;
			}
			set
			{
				this.EC = value;
			}
		}

		/// <summary>
		/// EC starts as an empty string, so it is non-null even if EncryptCode is never set.
		/// </summary>
		private string EC = "";

		protected override Int16 GetProtocolID()
		{
			// 2 equals EBinaryName.sys_time_query, the name ToString prints in its header.
			return 2;
		}

		protected override void SendRequestVO(OutputStreamConvert outer)
		{
			// The stream carries no field names, so the order of these writes (user ID as UTF,
			// session as a long, then the encrypt code) defines the message layout.
			outer.WriteJavaUTF(this.USER_ID);
			outer.WriteJavaLong(UtilCommon.ConvertType.StrToLong(this.SESSION_ID));
			outer.WriteJavaUTF(EC);
		}
	}
}
