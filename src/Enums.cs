/// <summary>Options for how the client authenticates on connect.</summary>
public enum AuthModeOption
{
    Auth = 0,
    AuthOnce = 1,
    AuthOnceWss = 2,
}

/// <summary>Codes of the cloud regions.</summary>
public enum CloudRegionCode
{
    eu = 0,
    us = 1,
    asia = 2,
    jp = 3,
    au = 5,
    usw = 6,
    sa = 7,
    cae = 8,
    kr = 9,
    @in = 10,
    ru = 11,
    rue = 12,
    /// <summary>
    /// none is 4, between jp and au, so the numbers do not follow declaration order. au is 5, not
    /// 4.
    /// </summary>
    none = 4,
}

/// <summary>Cloud regions as flags, to combine several of them.</summary>
[System.Flags]
public enum CloudRegionFlag
{
    /// <summary>
    /// Each region is a single bit, so several combine with |. For example, eu | jp is 9.
    /// </summary>
    eu = 1,
    us = 2,
    asia = 4,
    jp = 8,
    au = 16,
    usw = 32,
    sa = 64,
    cae = 128,
    kr = 256,
    @in = 512,
    ru = 1024,
    rue = 2048,
}

/// <summary>States of the connection.</summary>
public enum ConnectionState
{
    Disconnected = 0,
    Connecting = 1,
    Connected = 2,
    Disconnecting = 3,
    InitializingApplication = 4,
}

/// <summary>Authentication providers.</summary>
public enum CustomAuthenticationType : byte
{
    Custom = 0,
    Steam = 1,
    Facebook = 2,
    Oculus = 3,
    PlayStation = 4,
    Xbox = 5,
    None = 255,
}

/// <summary>Reasons for a disconnect.</summary>
public enum DisconnectCause
{
    DisconnectByServerUserLimit = 1042,
    ExceptionOnConnect = 1023,
    DisconnectByServerTimeout = 1041,
    DisconnectByServerLogic = 1043,
    Exception = 1026,
    InvalidAuthentication = 32767,
    MaxCcuReached = 32757,
    InvalidRegion = 32756,
    SecurityExceptionOnConnect = 1022,
    DisconnectByClientTimeout = 1040,
    InternalReceiveException = 1039,
    AuthenticationTicketExpired = 32753,
}

/// <summary>Keys of the encryption data parameters.</summary>
public static class EncryptionDataParameters
{
    public const byte Mode = 0;
    public const byte Secret1 = 1;
    public const byte Secret2 = 2;
}

/// <summary>Modes of encryption.</summary>
public enum EncryptionMode
{
    PayloadEncryption = 0,
    DatagramEncryption = 10,
}

/// <summary>Options for caching events on the server.</summary>
public enum EventCaching : byte
{
    DoNotCache = 0,
    /// <summary>
    /// Obsolete entries keep their numbers, so the values after them do not shift.
    /// </summary>
    [System.Obsolete]
    MergeCache = 1,
    [System.Obsolete]
    ReplaceCache = 2,
    [System.Obsolete]
    RemoveCache = 3,
    AddToRoomCache = 4,
    AddToRoomCacheGlobal = 5,
    RemoveFromRoomCache = 6,
    RemoveFromRoomCacheForActorsLeft = 7,
    /// <summary>
    /// The slice values start at 10, leaving 8 and 9 unused.
    /// </summary>
    SliceIncreaseIndex = 10,
    SliceSetIndex = 11,
    SlicePurgeIndex = 12,
    SlicePurgeUpToIndex = 13,
}
