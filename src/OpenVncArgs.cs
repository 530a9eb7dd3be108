/*
 * Arguments for opening a VNC session on a box, built in one of two ways that the Id value tells
 * apart.
 */
using System;

namespace FBoxClientDriver.Contract
{
    public class OpenVncArgs
    {
        public OpenVncArgs()
        { }

        /// <summary>
        /// Box-ID form: Id carries the real box ID, VncIp stays null and VncPort stays 0.
        /// </summary>
        public OpenVncArgs(long id, string ip, int port, Guid token)
        {
            Id = id;
            Ip = ip;
            Port = port;
            Token = token;
        }

        /// <summary>
        /// Direct-endpoint form: Id is forced to -1, the marker described on Id, and VncIp with
        /// VncPort hold the endpoint. For example, an endpoint on port 5900 gives Id -1 and VncPort
        /// 5900.
        /// </summary>
        public OpenVncArgs(string vncIp, int vncPort, string ip, int port, Guid token)
        {
            Id = -1;
            VncIp = vncIp;
            VncPort = vncPort;
            Ip = ip;
            Port = port;
            Token = token;
        }

        /// <summary>
        /// 采集箱唯一ID（vncIp和vncPort不作为参数的情况下生效是一个有效的值，否则则传入-1）
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 采集箱访问程序的IP地址（当Id不等于-1时用不作为参数传入的情况下生效是一个有效的值，否则则为Null）
        /// </summary>
        public string VncIp { get; set; }
        /// <summary>
        /// 采集箱访问程序的端口（当Id不等于-1时用不作为参数传入的情况下生效是一个有效的值，否则则为0）
        /// </summary>
        public int VncPort { get; set; }
        /// <summary>
        /// 采集箱服务IP地址
        /// </summary>
        public string Ip { get; set; }
        /// <summary>
        /// 采集箱服务端口
        /// </summary>
        public int Port { get; set; }
        /// <summary>
        /// 当传入WebVNC服务的时候需要传入该值，否则无需传入。这个是访问该VNC的Token
        /// </summary>
        public Guid Token { get; set; }
    }
}
