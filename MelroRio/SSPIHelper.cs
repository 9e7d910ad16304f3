/*
 * Client side of a Windows security package exchange (SSPI, secur32.dll) with the Negotiate package
 * and the credentials of the user running the process. The constructor acquires the outbound
 * credentials; each InitializeClient call turns the server's last token (null in the first round)
 * into the next client token, and moreWork tells whether the server must answer once more. Dispose
 * releases the context and the credentials.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace MelroRio
{
    /// <summary>
    /// One instance per authentication exchange: the context from one InitializeClient call is fed
    /// into the next, and Dispose must follow to free both native handles.
    /// </summary>
    public class SSPIHelper : IDisposable
    {
        const uint SECPKG_CRED_OUTBOUND = 2;
        const uint SECURITY_NATIVE_DREP = 0x10;
        const uint ISC_REQ_ALLOCATE_MEMORY = 0x100;
        const uint SECBUFFER_VERSION = 0;
        const uint SECBUFFER_TOKEN = 2;
        const int SEC_E_OK = 0;
        /// <summary>
        /// The status asking for another round; any other value but SEC_E_OK ends the exchange with
        /// a Win32Exception.
        /// </summary>
        const int SEC_I_CONTINUE_NEEDED = 0x90312;

        [StructLayout(LayoutKind.Sequential)]
        struct SecHandle { public IntPtr dwLower; public IntPtr dwUpper; }

        [StructLayout(LayoutKind.Sequential)]
        struct SecBuffer { public uint cbBuffer; public uint BufferType; public IntPtr pvBuffer; }

        [StructLayout(LayoutKind.Sequential)]
        struct SecBufferDesc { public uint ulVersion; public uint cBuffers; public IntPtr pBuffers; }

        [DllImport("secur32.dll", CharSet = CharSet.Unicode)]
        static extern int AcquireCredentialsHandleW(string pszPrincipal, string pszPackage, uint fCredentialUse,
            IntPtr pvLogonId, IntPtr pAuthData, IntPtr pGetKeyFn, IntPtr pvGetKeyArgument, out SecHandle phCredential, out long ptsExpiry);

        // phContext and pInput are null in the first call: a null array is passed as a null pointer.
        [DllImport("secur32.dll", CharSet = CharSet.Unicode)]
        static extern int InitializeSecurityContextW(ref SecHandle phCredential, SecHandle[] phContext, string pszTargetName,
            uint fContextReq, uint Reserved1, uint TargetDataRep, SecBufferDesc[] pInput, uint Reserved2,
            out SecHandle phNewContext, ref SecBufferDesc pOutput, out uint pfContextAttr, out long ptsExpiry);

        [DllImport("secur32.dll")]
        static extern int FreeCredentialsHandle(ref SecHandle phCredential);

        [DllImport("secur32.dll")]
        static extern int DeleteSecurityContext(ref SecHandle phContext);

        [DllImport("secur32.dll")]
        static extern int FreeContextBuffer(IntPtr pvContextBuffer);

        /// <summary>
        /// These flags record which handles are live, so the first round passes no context and
        /// Dispose frees only what was obtained.
        /// </summary>
        private SecHandle m_credential;
        private SecHandle m_context;
        private bool m_bCredential = false;
        private bool m_bContext = false;

        /// <summary>
        /// Throws if the credentials cannot be acquired; m_bCredential is set only after success.
        /// </summary>
        public SSPIHelper()
        {
            long expiry;
            int status = AcquireCredentialsHandleW(null, "Negotiate", SECPKG_CRED_OUTBOUND, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, out m_credential, out expiry);
            if (status != SEC_E_OK)
            {
                throw new Win32Exception(status, "AcquireCredentialsHandle failed: 0x" + status.ToString("X8"));
            }
            m_bCredential = true;
        }

        public void InitializeClient(out byte[] clientToken, byte[] serverToken, out bool moreWork)
        {
            // The array is pinned below, so the package writes the output size and pointer
            // straight into buffers[1], which is read after the call.
            SecBuffer[] buffers = new SecBuffer[2];     // [0] the server's token, [1] the client's
            buffers[0].BufferType = buffers[1].BufferType = SECBUFFER_TOKEN;
            // Pins an empty array when there is no server token so that a valid address exists to
            // pass.
            GCHandle hToken = GCHandle.Alloc(serverToken ?? new byte[0], GCHandleType.Pinned);
            GCHandle hBuffers = GCHandle.Alloc(buffers, GCHandleType.Pinned);
            try
            {
                buffers[0].cbBuffer = (uint)(serverToken == null ? 0 : serverToken.Length);
                buffers[0].pvBuffer = hToken.AddrOfPinnedObject();
                IntPtr pBuffers = hBuffers.AddrOfPinnedObject();
                SecBufferDesc[] inDesc = { new SecBufferDesc { ulVersion = SECBUFFER_VERSION, cBuffers = 1, pBuffers = pBuffers } };
                // The output descriptor points at the second element: on a 64-bit process a
                // SecBuffer is 4 + 4 + 8 = 16 bytes, so it starts 16 bytes after the first.
                SecBufferDesc outDesc = new SecBufferDesc { ulVersion = SECBUFFER_VERSION, cBuffers = 1, pBuffers = pBuffers + Marshal.SizeOf(typeof(SecBuffer)) };
                SecHandle newContext;
                uint attributes;
                long expiry;
                // In the first round both the context and the input are null;
                // ISC_REQ_ALLOCATE_MEMORY makes the package allocate the output token itself.
                int status = InitializeSecurityContextW(ref m_credential, m_bContext ? new[] { m_context } : null, null,
                    ISC_REQ_ALLOCATE_MEMORY, 0, SECURITY_NATIVE_DREP, serverToken == null ? null : inDesc, 0,
                    out newContext, ref outDesc, out attributes, out expiry);
                if (status != SEC_E_OK && status != SEC_I_CONTINUE_NEEDED)
                {
                    throw new Win32Exception(status, "InitializeSecurityContext failed: 0x" + status.ToString("X8"));
                }
                m_context = newContext;
                m_bContext = true;
                // A zero size yields an empty token; the package's buffer is copied out and then
                // returned with FreeContextBuffer.
                clientToken = new byte[buffers[1].cbBuffer];
                if (buffers[1].pvBuffer != IntPtr.Zero)
                {
                    Marshal.Copy(buffers[1].pvBuffer, clientToken, 0, clientToken.Length);
                    FreeContextBuffer(buffers[1].pvBuffer);
                }
                moreWork = status == SEC_I_CONTINUE_NEEDED;
            }
            finally
            {
                // Unpinning sits in finally so a failed call does not leave both arrays pinned.
                hBuffers.Free();
                hToken.Free();
            }
        }

        /// <summary>
        /// The context is deleted before the credentials it was built on; the cleared flags make a
        /// second call do nothing.
        /// </summary>
        public void Dispose()
        {
            if (m_bContext)
            {
                DeleteSecurityContext(ref m_context);
                m_bContext = false;
            }
            if (m_bCredential)
            {
                FreeCredentialsHandle(ref m_credential);
                m_bCredential = false;
            }
        }
    }
}
