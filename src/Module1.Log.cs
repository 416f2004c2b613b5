/// <summary>
/// Translates log-related enum values one to one between the wmx3Api types, each a nested T enum,
/// and the same-named WMX3ApiCLR enums, in both directions, for log state, detail log state and
/// output format. The methods are static and keep no state, so they can be called in any order. The
/// overloads share a name, and C# picks one by the argument's enum type, so GetLogState alone
/// covers four conversions. Each member is matched by name through a switch rather than by casting
/// its numeric value, so the two enums need not share numbers. Values outside the listed members
/// fall back to a result that differs per method.
/// </summary>
internal class Module1
{
    // Methods
    
    internal static WMX3ApiCLR.LogState GetLogState(wmx3Api.LogState.T logState) {
        // Holds the converted state. Every branch of the switch, including default, assigns it, so
        // it is definitely assigned before the return.
        WMX3ApiCLR.LogState returnLogState;
    
        switch (logState) {
            case wmx3Api.LogState.T.Idle:
                returnLogState = WMX3ApiCLR.LogState.Idle;
                break;
            case wmx3Api.LogState.T.Running:
                returnLogState = WMX3ApiCLR.LogState.Running;
                break;
            case wmx3Api.LogState.T.WriteFail:
                returnLogState = WMX3ApiCLR.LogState.WriteFail;
                break;
            case wmx3Api.LogState.T.BufferOverflow:
                returnLogState = WMX3ApiCLR.LogState.BufferOverflow;
                break;
            case wmx3Api.LogState.T.Finished:
                returnLogState = WMX3ApiCLR.LogState.Finished;
                break;
            // Any value not among the five listed, such as an integer cast into the enum, comes
            // back as Idle. A caller cannot tell this from a real Idle state.
            default:
                returnLogState = WMX3ApiCLR.LogState.Idle;
                break;
        }
    
        return returnLogState;
    }
    
    /// <summary>
    /// Reverse of the overload above. The pair round-trips each of the five named states; for
    /// example, CLR Finished becomes wmx3Api Finished and converts back to CLR Finished.
    /// </summary>
    internal static wmx3Api.LogState.T GetLogState(WMX3ApiCLR.LogState logState) {
        wmx3Api.LogState.T returnLogState;
    
        switch (logState) {
            case WMX3ApiCLR.LogState.Idle:
                returnLogState = wmx3Api.LogState.T.Idle;
                break;
            case WMX3ApiCLR.LogState.Running:
                returnLogState = wmx3Api.LogState.T.Running;
                break;
            case WMX3ApiCLR.LogState.WriteFail:
                returnLogState = wmx3Api.LogState.T.WriteFail;
                break;
            case WMX3ApiCLR.LogState.BufferOverflow:
                returnLogState = wmx3Api.LogState.T.BufferOverflow;
                break;
            case WMX3ApiCLR.LogState.Finished:
                returnLogState = wmx3Api.LogState.T.Finished;
                break;
            // Unlisted CLR values likewise collapse to Idle, matching the fallback of the opposite
            // direction.
            default:
                returnLogState = wmx3Api.LogState.T.Idle;
                break;
        }
    
        return returnLogState;
    }
    
    internal static WMX3ApiCLR.FormatType GetFormatType(wmx3Api.FormatType.T formatType) {
        // The value from new is only a placeholder, because every path through the switch, default
        // included, overwrites it.
        WMX3ApiCLR.FormatType returnFormat = new WMX3ApiCLR.FormatType();
    
        switch (formatType){
            case wmx3Api.FormatType.T.UnCheckedASCII:
                returnFormat = WMX3ApiCLR.FormatType.UnCheckedASCII;
            break;
    
            case wmx3Api.FormatType.T.DetectingCSV:
                returnFormat = WMX3ApiCLR.FormatType.DetectingCSV;
            break;
    
            case wmx3Api.FormatType.T.VerticalBar:
                returnFormat = WMX3ApiCLR.FormatType.VerticalBar;
            break;
    
            case wmx3Api.FormatType.T.VerticalBarWithName:
                returnFormat = WMX3ApiCLR.FormatType.VerticalBarWithName;
            break;
    
            case wmx3Api.FormatType.T.CSV:
                returnFormat = WMX3ApiCLR.FormatType.CSV;
            break;
    
            case wmx3Api.FormatType.T.CSVWithName:
                returnFormat = WMX3ApiCLR.FormatType.CSVWithName;
            break;
    
            case wmx3Api.FormatType.T.Binary:
                returnFormat = WMX3ApiCLR.FormatType.Binary;
            break;
    
            case wmx3Api.FormatType.T.BinaryWithName:
                returnFormat = WMX3ApiCLR.FormatType.BinaryWithName;
            break;
    
            case wmx3Api.FormatType.T.Original:
                returnFormat = WMX3ApiCLR.FormatType.Original;
            break;
    
            case wmx3Api.FormatType.T.UTF8:
                returnFormat = WMX3ApiCLR.FormatType.UTF8;
            break;
    
            // Unlisted values become UnCheckedASCII. A round trip through both format overloads
            // therefore turns any unknown format into UnCheckedASCII rather than preserving it.
            default:
                returnFormat = WMX3ApiCLR.FormatType.UnCheckedASCII;
            break;
    
        }
        return returnFormat;
    }
    
    /// <summary>
    /// Mirrors the previous method case for case across all ten formats. A member added to either
    /// enum needs a case in both methods, or it falls through to UnCheckedASCII with no error.
    /// </summary>
    internal static wmx3Api.FormatType.T GetFormatType(WMX3ApiCLR.FormatType formatType) {
        // As above, this initial value never reaches the return, since the default branch assigns
        // on every unmatched input.
        wmx3Api.FormatType.T returnFormat = new wmx3Api.FormatType.T();
    
        switch (formatType) {
            case WMX3ApiCLR.FormatType.UnCheckedASCII:
                returnFormat = wmx3Api.FormatType.T.UnCheckedASCII;
            break;
    
            case WMX3ApiCLR.FormatType.DetectingCSV:
                returnFormat = wmx3Api.FormatType.T.DetectingCSV;
            break;
    
            case WMX3ApiCLR.FormatType.VerticalBar:
                returnFormat = wmx3Api.FormatType.T.VerticalBar;
            break;
    
            case WMX3ApiCLR.FormatType.VerticalBarWithName:
                returnFormat = wmx3Api.FormatType.T.VerticalBarWithName;
            break;
    
            case WMX3ApiCLR.FormatType.CSV:
                returnFormat = wmx3Api.FormatType.T.CSV;
            break;
    
            case WMX3ApiCLR.FormatType.CSVWithName:
                returnFormat = wmx3Api.FormatType.T.CSVWithName;
            break;
    
            case WMX3ApiCLR.FormatType.Binary:
                returnFormat = wmx3Api.FormatType.T.Binary;
            break;
    
            case WMX3ApiCLR.FormatType.BinaryWithName:
                returnFormat = wmx3Api.FormatType.T.BinaryWithName;
            break;
    
            case WMX3ApiCLR.FormatType.Original:
                returnFormat = wmx3Api.FormatType.T.Original;
            break;
    
            case WMX3ApiCLR.FormatType.UTF8:
                returnFormat = wmx3Api.FormatType.T.UTF8;
            break;
    
            default:
                returnFormat = wmx3Api.FormatType.T.UnCheckedASCII;
            break;
        }
        return returnFormat;
    }
    
    /// <summary>
    /// Overload for the detailed log state, which has eight members: the five basic states plus
    /// WaitingForTrigger, Pause and Stop.
    /// </summary>
    internal static WMX3ApiCLR.DetailLogState GetLogState(wmx3Api.DetailLogState.T logState) {
        // This switch has no default branch, so an unlisted value leaves this initial Idle in
        // place. The result matches the Idle fallback of the basic state converters.
        WMX3ApiCLR.DetailLogState returnLogState = WMX3ApiCLR.DetailLogState.Idle;
        switch(logState) {
            case wmx3Api.DetailLogState.T.Idle:
                returnLogState = WMX3ApiCLR.DetailLogState.Idle;
                break;
    
            case wmx3Api.DetailLogState.T.WaitingForTrigger:
                returnLogState = WMX3ApiCLR.DetailLogState.WaitingForTrigger;
                break;
    
            case wmx3Api.DetailLogState.T.Running:
                returnLogState = WMX3ApiCLR.DetailLogState.Running;
                break;
    
            case wmx3Api.DetailLogState.T.Pause:
                returnLogState = WMX3ApiCLR.DetailLogState.Pause;
                break;
    
            case wmx3Api.DetailLogState.T.Stop:
                returnLogState = WMX3ApiCLR.DetailLogState.Stop;
                break;
    
            case wmx3Api.DetailLogState.T.WriteFail:
                returnLogState = WMX3ApiCLR.DetailLogState.WriteFail;
                break;
    
            case wmx3Api.DetailLogState.T.BufferOverflow:
                returnLogState = WMX3ApiCLR.DetailLogState.BufferOverflow;
                break;
    
            case wmx3Api.DetailLogState.T.Finished:
                returnLogState = WMX3ApiCLR.DetailLogState.Finished;
                break;
        }
    
        return returnLogState;
    }
    
    /// <summary>
    /// Reverse of the overload above, mapping the same eight states back by name.
    /// </summary>
    internal static wmx3Api.DetailLogState.T GetLogState(WMX3ApiCLR.DetailLogState logState) {
        // With no default branch here either, an unlisted value returns what new T() gives, which
        // is the enum's zero value. Unlike the opposite direction, this is not an explicitly
        // chosen Idle, so the two directions can differ on unknown input.
        wmx3Api.DetailLogState.T returnLogState = new wmx3Api.DetailLogState.T();
    
        switch(logState) {
            case WMX3ApiCLR.DetailLogState.Idle:
                returnLogState = wmx3Api.DetailLogState.T.Idle;
                break;
    
            case WMX3ApiCLR.DetailLogState.WaitingForTrigger:
                returnLogState = wmx3Api.DetailLogState.T.WaitingForTrigger;
                break;
    
            case WMX3ApiCLR.DetailLogState.Running:
                returnLogState = wmx3Api.DetailLogState.T.Running;
                break;
    
            case WMX3ApiCLR.DetailLogState.Pause:
                returnLogState = wmx3Api.DetailLogState.T.Pause;
                break;
    
            case WMX3ApiCLR.DetailLogState.Stop:
                returnLogState = wmx3Api.DetailLogState.T.Stop;
                break;
    
            case WMX3ApiCLR.DetailLogState.WriteFail:
                returnLogState = wmx3Api.DetailLogState.T.WriteFail;
                break;
    
            case WMX3ApiCLR.DetailLogState.BufferOverflow:
                returnLogState = wmx3Api.DetailLogState.T.BufferOverflow;
                break;
    
            case WMX3ApiCLR.DetailLogState.Finished:
                returnLogState = wmx3Api.DetailLogState.T.Finished;
                break;
        }
    
        return returnLogState;
    }
}
