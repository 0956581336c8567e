namespace RoboPaint
{
    /// <summary>
    /// Movement asked of an axis (Web_I_Slider_Move).
    /// </summary>
    enum MotionTypeEnum
    {
        JOG_POSITIVE,
        JOG_NEGATIVE,
        STEP_POSITIVE,
        ABSOLUTE,
        STOP,
        FREE,
        NORMAL,
        SET_DATA
    }

    /// <summary>
    /// Answer codes sent to the controller (Web_I_Ans_For_Gpl).
    /// </summary>
    enum GplGenerationEnum
    {
        Photo_NoOk = -3,
        Photo_Ok,
        Ts_Optimizer_Compilation,
        Command_Failed,
        Board_Close,
        Board_Start,
        Exe_Start,
        Exe_Start_Req,
        Exe_Cycle,
        Exe_End,
        Exe_Hold
    }

    /// <summary>
    /// Commands of the controller's language, named in the debug log.
    /// </summary>
    enum GplCommandEnum
    {
        VAR_MENU,
        SET_PHOTO_POS,
        PHOTO,
        MOVE_TO_POS,
        SET_AXIS_ZERO,
        MOVE_TO_FREE,
        RIPRISTINA_ASSE,
        INTERFACE_CLOSE,
        WAIT_AXIS,
        MASK_DECISION,
        ASPIRAZIONE_ESCLUDI,
        ASPIRAZIONE_INCLUDI,
        TES_CMD_EXE_AUTO,
        TES_CMD_HOLD_ALL,
        TES_CMD_FINE_PZ
    }
}
