using System;

namespace clapack_wrapper.exception
{
    /// <summary>
    /// 行列のサイズが一致しないときの例外
    /// </summary>
    public class MismatchSizeException : ClwException
    {        
        /// <summary>
        /// 例外クラス
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="inner">引き起こされた例外</param>
        public MismatchSizeException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// 例外クラス
        /// </summary>
        /// <param name="message">メッセージ</param>   
        public MismatchSizeException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// 例外クラス
        /// </summary>
        public MismatchSizeException()
        {
        }

    }
}
