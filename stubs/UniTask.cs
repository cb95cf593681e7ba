// Stand-in for UniTask: an awaitable that async methods can return, built on System.Threading.Tasks.
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Cysharp.Threading.Tasks
{
    [AsyncMethodBuilder(typeof(UniTaskMethodBuilder))]
    public readonly struct UniTask
    {
        readonly Task task;

        public UniTask(Task task) => this.task = task;

        public TaskAwaiter GetAwaiter() => task.GetAwaiter();

        public static UniTask Delay(TimeSpan delay) => new UniTask(Task.Delay(delay));
    }

    public struct UniTaskMethodBuilder
    {
        AsyncTaskMethodBuilder builder;

        public static UniTaskMethodBuilder Create() => new UniTaskMethodBuilder { builder = AsyncTaskMethodBuilder.Create() };

        public UniTask Task => new UniTask(builder.Task);

        public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine =>
            builder.Start(ref stateMachine);

        public void SetStateMachine(IAsyncStateMachine stateMachine) => builder.SetStateMachine(stateMachine);

        public void SetResult() => builder.SetResult();

        public void SetException(Exception exception) => builder.SetException(exception);

        public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine =>
            builder.AwaitOnCompleted(ref awaiter, ref stateMachine);

        public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine =>
            builder.AwaitUnsafeOnCompleted(ref awaiter, ref stateMachine);
    }
}
