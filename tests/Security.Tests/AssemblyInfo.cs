// The programs' WinForms code under Mono shares one X11 display connection and process-wide state (the IoC
// container, NHibernate's session manager, the logged-in context): the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
// Idle handlers and a waiting form that screens of earlier tests left would hang the next test (see Utils/IdleHandlers.cs).
[assembly: Security.Tests.ClearLeftOverScreens]
