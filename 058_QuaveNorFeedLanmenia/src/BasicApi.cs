/*
 * Wraps calls to a remote API so that a call whose result reports an expired login is repeated
 * after the auth's login state is reset. Each helper runs the call delegate, may convert or hand
 * on the data, and checks the raw status. A retry happens only while the status is
 * ExpireLoginStatus and ConfigEvents.ResetAuthStatus(auth) returns NotOpen. Any other status ends
 * the loop at once.
 */
using System;
using System.Runtime.CompilerServices;
using QuaveNor.Net;
namespace QuaveNor.Feed.Lanmenia
{
    public abstract class BasicApi
    {
        /// <summary>
        /// The action runs only on Sucess, with that attempt's Data; no conversion is done, so the
        /// raw result of the last attempt is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Return Result<T>(Auth auth, Func<Return<T>> funcApi, Action<T> action = null) where T : class, new()
        {
            Return<T> reslut;
            do
            {
                reslut = funcApi();
                switch (reslut.Status)
                {
                    case EStatus.Sucess:
                        {
                            action?.Invoke(reslut.Data);
                            break;
                        }
                    case EStatus.Error:; break;
                    case EStatus.Operational:; break;
                    case EStatus.ExpireLoginStatus:
                        {
                            // When the reset reports NotOpen, continue skips the closing break and
                            // calls funcApi again; any other reset outcome leaves the expired
                            // result as the answer.
                            if (ConfigEvents.ResetAuthStatus(auth) == AuthStatus.NotOpen)
                            {
                                continue;
                            }
                            // This break only leaves the switch; the break after it is what ends
                            // the loop for every case but the retry.
                            break;
                        }
                    default:; break;
                }
                break;
            } while (true);
            return reslut;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Return<F> Result<T, F>(Auth auth, Func<Return<T>> funcApi, Func<T, F> funcConver) where F : class, new() where T : class, new()
        {
            Return<T> reslut;
            Return<F> result;
            do
            {
                reslut = funcApi();
                // Each attempt is converted, so the returned value is always the conversion of the
                // final attempt, while the loop tests the unconverted status.
                result = reslut.ToReturn(funcConver);

            } while (EStatus.ExpireLoginStatus == reslut.Status && ConfigEvents.ResetAuthStatus(auth) == AuthStatus.NotOpen);
            return result;
        }

        /// <summary>
        /// Same retry rule, but one T is turned into an array of F through ToReturnArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ReturnArray<F> ResultArray<T, F>(Auth auth, Func<Return<T>> funcApi, Func<T, F[]> funcConver) where F : class, new() where T : class,new()
        {
            Return<T> reslut;
            ReturnArray<F> result;
            do
            {
                reslut = funcApi();
                result = reslut.ToReturnArray(funcConver);

            } while (EStatus.ExpireLoginStatus == reslut.Status && ConfigEvents.ResetAuthStatus(auth) == AuthStatus.NotOpen);
            return result;
        }

        /// <summary>
        /// Overload for calls that already return an array: the converter maps each T to one R.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ReturnArray<R> ResultArray<T, R>(Auth auth, Func<ReturnArray<T>> funcApi, Func<T, R> funcConver) where R : class, new() where T : class, new()
        {
            ReturnArray<T> reslut;
            ReturnArray<R> result;
            do
            {
                reslut = funcApi();
                result = reslut.ToReturnArray(funcConver);

            } while (EStatus.ExpireLoginStatus == reslut.Status && ConfigEvents.ResetAuthStatus(auth) == AuthStatus.NotOpen);
            return result;
        }
    }
}
