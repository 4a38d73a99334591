using System;
using System.Collections.Generic;

#pragma warning disable CS1591

namespace Usb_can.Net
{
    /// <summary>
    /// Fixed-size byte ring. One slot always stays free, so head equal to tail means empty and at
    /// most _nSize - 1 bytes are held.
    /// </summary>
    public class RingBuffer_NET2
    {
        public readonly byte[] _buffer;
        public readonly int _nSize;
        /// <summary>
        /// Public and writable; external values must stay within 0.._nSize-1.
        /// </summary>
        public int _nHead;      //队列头
        public int _nTail;      //队列尾
        /// <summary>
        ///     获取当前环形队列的长度
        /// </summary>
        public int Count
        {
            get
            {
                if (_nTail == _nHead)
                {
                    return 0;
                }
                // Wrapped case, e.g. size 8, head 6, tail 2: 2 + 8 - 6 = 4 bytes.
                return _nTail > _nHead ? _nTail - _nHead : _nTail + _nSize - _nHead;
            }
        }

        /// <summary>
        ///     队列的头部索引
        /// </summary>
        public int HeadIndex
        {
            get { return _nHead; }
        }

        /// <summary>
        ///     队列的尾部索引
        /// </summary>
        public int TailIndex
        {
            get { return _nTail; }
        }
        /// <summary>
        ///     实例化一个队列传入最大存储数据
        /// </summary>
        /// <param name="nMaxLen"></param>
        public RingBuffer_NET2(int nMaxLen)
        {
            // nMaxLen must be at least 2 to hold anything: with 1 the tail always wraps onto the
            // head, and with 0 Enqueue throws.
            _nSize = nMaxLen;
            _nTail = 0;
            _nHead = 0;
            _buffer = new byte[nMaxLen];
        }

        public int get_queue_left_size()
        {
            // One slot always stays free, so an empty queue has room for _nSize - 1 bytes.
            return _nSize - 1 - (_nTail - _nHead + _nSize) % _nSize;
        }

        /// <summary>
        /// Writes at the caller's index and advances it with wrap. _nTail and Count do not change,
        /// and nothing checks for full.
        /// </summary>
        public void Ringq_Push(byte nData, ref int tail_temp)
        {
            _buffer[tail_temp] = nData;
            tail_temp = (tail_temp + 1) % _nSize;
        }
        /// <summary>
        /// Reads at the caller's index and advances it. _nHead is untouched, so the byte stays
        /// queued. There is no empty check, so reads past _nTail return stale bytes.
        /// </summary>
        public byte Ringq_Poll(ref int head_temp)
        {
            byte nData = _buffer[head_temp];
            head_temp = (head_temp + 1) % _nSize;
            return nData;
        }
        /// <summary>
        ///     追加数据到队列尾部,如果队列已满,头指针自动往后偏移一位
        /// </summary>
        /// <param name="nData">需要追加到队列的数据</param>
        public void Enqueue(byte nData)
        {

            // Write before advancing, so the tail always points at the next free slot.
            _buffer[_nTail] = nData;
            _nTail = (_nTail + 1) % _nSize;
            //如果队列已满,头指针往后偏移一位
            if (_nTail == _nHead)
            {
                // Full: the oldest byte is dropped. E.g. size 4, head 0, tail 3: tail wraps to 0,
                // head moves to 1, and Count stays 3.
                _nHead = (_nHead + 1) % _nSize;
            }

        }

        /// <summary>
        ///     删除头并返回
        /// </summary>
        public byte Dequeue()
        {
            // Throws on empty; check IsEmpty or Count first.
            if (_nTail == _nHead)
            {
                throw new InvalidOperationException("队列为空");
            }

            byte nData = _buffer[_nHead];
            _nHead = (_nHead + 1) % _nSize;
            return nData;
        }
        #region Clear
        /// <summary>
        ///     清空队列
        /// </summary>
        public void Clear()
        {
            _nTail = 0;
            _nHead = 0;
        }
        #endregion
        /// <summary>
        ///     返回头部数据,但不删除
        /// </summary>
        public byte Peek()
        {
            if (_nTail == _nHead)
            {
                throw new InvalidOperationException("队列为空");
            }
            return _buffer[_nHead];
        }
        /// <summary>
        ///     返回队列是否为空
        /// </summary>
        public bool IsEmpty()
        {
            if (_nTail == _nHead)
            {
                return true;
            }
            return false;


        }
        /// <summary>
        ///     返回头部数据,但不删除
        /// </summary>
        public double Tail()
        {
            // Reads the most recently enqueued byte, widened to double, without removing it.
            if (_nTail == _nHead)
            {
                throw new InvalidOperationException("队列为空");
            }
            // When the tail has wrapped to 0, the newest byte is in the last slot.
            if (_nTail == 0)
            {
                return _buffer[_nSize - 1];
            }
            return _buffer[_nTail - 1];
        }

        public double GetDataByIndex(int nDataIndex)
        {
            int nPos = GetPosByIndex(nDataIndex);
            return GetDataByPos(nPos);
        }

        public int GetPosByIndex(int nIndex)
        {
            if (nIndex >= _nSize)
            {
                throw new InvalidOperationException("非法索引");
            }
            if (_nTail == _nHead)
            {
                throw new InvalidOperationException("队列为空");
            }
            // ReSharper disable once JoinDeclarationAndInitializer
            int nPos;
            // nIndex counts from the head, and one subtraction wraps it; e.g. size 8, head 6,
            // index 3 gives slot 1.
            nPos = _nHead + nIndex;
            if (nPos >= _nSize)
            {
                nPos -= _nSize;
            }
            // Offsets at or past Count land outside the occupied range and throw.
            if (IsExistsThePos(nPos))
            {
                return nPos;
            }
            throw new InvalidOperationException("指定索引处超出范围");
        }

        public byte GetDataByPos(int nPos)
        {
            if (IsExistsThePos(nPos))
            {
                return _buffer[nPos];
            }
            throw new InvalidOperationException("指定索引超出范围");
        }

        public bool IsExistsThePos(int nPos)
        {
            if (nPos >= _nSize || nPos < 0 || _nHead == _nTail)
            {
                return false;
            }
            else if (_nTail > _nHead)
            {
                return nPos >= _nHead && nPos < _nTail;
            }
            else
            {
                // Wrapped: the occupied slots are head.._nSize-1, then 0..tail-1.
                return nPos < _nTail || nPos >= _nHead;
            }
        }

        public double[] GetAllData()
        {
            // Empty yields null, not an empty array.
            if (_nTail == _nHead)
            {
                return null;
            }
            lock (_buffer)
            {
                // Copies oldest to newest, each byte widened to double.
                List<double> al = new List<double>();
                if (_nHead < _nTail)
                {
                    for (int i = _nHead; i < _nTail; i++)
                        al.Add(_buffer[i]);
                }
                else
                {
                    for (int i = _nHead; i < _nSize; i++)
                        al.Add(_buffer[i]);
                    for (int i = 0; i < _nTail; i++)
                        al.Add(_buffer[i]);
                }
                return al.ToArray();
            }
        }
    }
}
