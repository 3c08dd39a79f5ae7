namespace UPnPPW_UI
{
    /// <summary>
    /// Posts DisplayRouterInfoThread back to the UI thread once the discovery worker is done.
    /// </summary>
    delegate void DelegateDRIThreadTask();

    /// <summary>
    /// Posts GTimerSplashHandler to the UI thread from the splash timer's pool thread.
    /// </summary>
    delegate void GTimerSplashDelegate();
}
