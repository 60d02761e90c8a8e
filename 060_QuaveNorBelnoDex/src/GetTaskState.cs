/*
 * Defines the request and response shapes for reading one task's state and sends that request to
 * the server. A caller fills a Model with the task id and passes it, together with credentials, to
 * one of the two Post overloads. It gets back a Result wrapping a Data object built from the
 * reply. Both overloads resolve the same endpoint from the key 17554 and hand the model to
 * ApiClient for the gzip request. The overload is chosen by whether the caller holds an Auth or an
 * AuthVelsalix header.
 */
using Endpoints;
using App.Api;
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.BelnoDex;
using ApiClient = App.Api.ApiClient;

/// <summary>
/// Task has no members of its own here and only scopes the request, so callers address it as
/// Task.GetTaskState.
/// </summary>
public class Task
{
    public class GetTaskState
    {
        /// <summary>
        /// This is the request body, and it carries only the task id; an id that was never set goes
        /// out as 0, the default for long.
        /// </summary>
        public class Model
        {
            private long _taskId;

            public long taskId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _taskId;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _taskId = value;
                }
            }
        }

        /// <summary>
        /// The response payload is filled from the server reply. Any field the reply leaves out
        /// keeps its type default: 0 for the numbers, false for success and the default DateTime
        /// for the three timestamps. A default timestamp therefore should not be read as a real
        /// time.
        /// </summary>
        [Serializable]
        public class Data
        {
            private long _taskId;

            private long _userId;

            /// <summary>
            /// This code gives status values no meaning and passes the number through as received.
            /// </summary>
            private int _status;

            /// <summary>
            /// No range check or scaling is applied, so the caller sees progress on whatever scale
            /// the server sends.
            /// </summary>
            private double _progress;

            private DateTime _createTime;

            private DateTime _startTime;

            private DateTime _completeTime;

            private bool _success;

            public long taskId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _taskId;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _taskId = value;
                }
            }

            public long userId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _userId;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _userId = value;
                }
            }

            public int status
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _status;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _status = value;
                }
            }

            public double progress
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _progress;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _progress = value;
                }
            }

            public DateTime createTime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _createTime;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _createTime = value;
                }
            }

            public DateTime startTime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _startTime;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _startTime = value;
                }
            }

            public DateTime completeTime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _completeTime;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _completeTime = value;
                }
            }

            public bool success
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _success;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _success = value;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result<Data> Post(Auth auth, Model model)
        {
            return ApiClient.PostWithAuthGzip<Data>(auth, ApiPaths.Resolve(17554), model);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result<Data> Post(AuthVelsalix header, Model model)
        {
            // This overload takes an AuthVelsalix header instead of Auth and goes through a
            // different client call, but posts to the same path and returns the same Result<Data>
            // shape.
            return ApiClient.PostGzipResultAlt<Data>(header, ApiPaths.Resolve(17554), model);
        }
    }
}
