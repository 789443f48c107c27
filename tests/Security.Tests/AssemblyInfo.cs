// The programs' WinForms code under Mono shares one X11 display connection and process-wide state (the IoC
// container, NHibernate's session manager, the logged-in context): the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
// Idle handlers that screens of earlier tests subscribed would run on the next test's thread (see Utils/IdleHandlers.cs).
[assembly: Security.Tests.DropLeftOverIdleHandlers]
