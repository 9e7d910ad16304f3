/*
 * Result of a snapshot step: a MelroRioErrorCode value and its text. A work item keeps one and
 * sets it when done; a failing step throws it, its Message being the text. Set without a text
 * takes the code's name as the text.
 */
using System;

namespace MelroRio
{
    public enum MelroRioErrorCode : uint
    {
        Success = 0,
        GenericInternalError,
        VCenterLogInFailure,
        VmSnapCommandFailed,
        SaniqCommandFailed,
        VolumeBackingTooManyPartitions,
        DataStoreMissingFromManagementGroup,
    }

    public class MelroRioError : Exception
    {
        public uint code;
        public string description;

        public MelroRioError() { Set((uint)MelroRioErrorCode.Success); }

        public MelroRioError(uint codeIn) { Set(codeIn); }

        public MelroRioError(uint codeIn, string descriptionIn) { Set(codeIn, descriptionIn); }

        public void Set(uint codeIn)
        {
            Set(codeIn, ((MelroRioErrorCode)codeIn).ToString());
        }

        public void Set(uint codeIn, string descriptionIn)
        {
            code = codeIn;
            description = descriptionIn;
        }

        public override string Message { get { return description; } }
    }
}
