/*
 * Builds a OneDriveWriter from the given creation parameters, logging any constructor exception
 * rather than letting it reach the caller.
 */
using TORTEZA.Writer.SysWriterCommon;
using System;
using System.Runtime.CompilerServices;
using TORTEZA.Writer.IMailboxWriter;
using Logger;

namespace OneDrive_Writer
{
    public class OneDriveWriterFactory : IMailboxWriterFactory
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IMailboxWriter CreateInstance(CreateMailboxWriterParams p_objCreateParam)
        {
 
            IMailboxWriter obj = null;
            string strMethodName = "CreateInstance";
            try
            {
                obj = new OneDriveWriter(p_objCreateParam);
                
            }
            catch (Exception ex)
            {
                LogClass.Instance.m_ExceptionLogger.LogError(nameof(OneDriveWriterFactory), strMethodName, ex);
            }

            // Null comes back whenever the constructor threw, so callers must check the result
            // before using it.
            return obj;
        }
    }
}
