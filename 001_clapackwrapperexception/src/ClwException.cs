using System;

namespace clapack_wrapper.exception
{
    /// <summary>
    /// 例外クラス
    /// </summary>
    public class ClwException : Exception
    {        
        /// <summary>
        /// 例外クラス
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="inner">引き起こされた例外</param>
        public ClwException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// 例外クラス
        /// </summary>
        /// <param name="message">メッセージ</param>   
        public ClwException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// 例外クラス
        /// </summary>
        public ClwException()
        {
        }

    }
}
