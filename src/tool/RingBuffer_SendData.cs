/*
 * Keeps SendData items in a fixed-size circular array indexed by _nHead and _nTail; equal indices
 * mean empty and at most nMaxLen - 1 items fit. Enqueue drops the oldest item when full, and
 * get_queue_used_size plus get_queue_left_size always equals nMaxLen - 1. Ringq_Push and
 * Ringq_Poll advance an index the caller holds, so a caller writes or reads several items and then
 * stores that index into the public fields.
 */
using Usb_can.entity;
using System;
using System.Collections.Generic;


namespace Usb_can.tool
{
    public class RingBuffer_SendData
    {
        public readonly SendData[] _buffer;
        public readonly int _nSize;
        public int _nHead;
        public int _nTail;
        /// <summary>
        /// For example, size 8, head 6 and tail 2 give 2 + 8 - 6 = 4 items.
        /// </summary>
        public int Count
        {
            get
            {
                if (_nTail == _nHead)
                    return 0;
                return _nTail > _nHead ? _nTail - _nHead : _nTail + _nSize - _nHead;
            }
        }
        public int HeadIndex
        {
            get
            {
                return _nHead;
            }
        }
        public int TailIndex
        {
            get
            {
                return _nTail;
            }
        }

        public RingBuffer_SendData(int nMaxLen)
        {
            _nSize = nMaxLen;
            _nTail = 0;
            _nHead = 0;
            _buffer = new SendData[nMaxLen];
        }

        public int get_queue_left_size()
        {
            // Reserves one slot; with size 8, head 6 and tail 2, 4 are used and 8 - 1 - 4 = 3 are
            // free.
            return _nSize - 1 - ((_nTail - _nHead + _nSize) % _nSize);
        }

        public int get_queue_used_size()
        {
            // Same count as Count, computed without a branch: (2 - 6 + 8) % 8 = 4 for head 6 and
            // tail 2.
            return ((_nTail - _nHead + _nSize) % _nSize);
        }

        /// <summary>
        /// Stores at tail_temp and wraps it with no fullness check and no change to _nTail; the
        /// caller commits the index itself.
        /// </summary>
        public void Ringq_Push(SendData nData, ref int tail_temp)
        {

            _buffer[tail_temp] = nData;
            tail_temp = (tail_temp + 1) % _nSize;
        }

        /// <summary>
        /// Reads at head_temp with no empty check; _nHead moves only when the caller stores the
        /// index back.
        /// </summary>
        public SendData Ringq_Poll(ref int head_temp)
        {
            SendData da = _buffer[head_temp];
            head_temp = (head_temp + 1) % _nSize;
            return da;
        }

        /// <summary>
        /// A write that makes the tail meet the head pushes the head forward one step, discarding
        /// the oldest item.
        /// </summary>
        public void Enqueue(SendData nData)
        {
            {
                _buffer[_nTail] = nData;
                _nTail = (_nTail + 1) % _nSize;
                if (_nTail == _nHead)
                    _nHead = (_nHead + 1) % _nSize;
            }

        }

        /// <summary>
        /// Throws InvalidOperationException when empty; the slot is left holding the removed item
        /// until overwritten.
        /// </summary>
        public SendData Dequeue()
        {
            if (_nTail == _nHead)
                throw new System.InvalidOperationException("队列为空");

            {
                SendData nVal = _buffer[_nHead];
                _nHead = (_nHead + 1) % _nSize;
                return nVal;
            }
        }

        /// <summary>
        /// Resets indices only; stored items remain in the array.
        /// </summary>
        public void Clear()
        {
            {
                _nTail = _nHead = 0;
            }
        }

        public SendData Peek()
        {
            if (_nTail == _nHead)
                throw new System.InvalidOperationException("队列为空");

            return _buffer[_nHead];
        }

        public Boolean IsEmpty()
        {
            if (_nTail == _nHead)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The newest item is one slot before the tail, wrapping to _nSize - 1 when the tail is 0.
        /// </summary>
        public SendData Tail()
        {
            if (_nTail == _nHead)
                throw new System.InvalidOperationException("队列为空");

            if (_nTail == 0)
                return _buffer[_nSize - 1];
            else
                return _buffer[_nTail - 1];
        }

        public SendData GetDataByIndex(int nDataIndex)
        {
            int nDataPos = GetPosByIndex(nDataIndex);
            return GetDataByPos(nDataPos);
        }

        /// <summary>
        /// 根据一个顺序索引,得到数组中对应的实际位置
        /// </summary>
        /// <param name="nIndex">顺序索引</param>
        /// <returns>在数组中实际的位置</returns>
        public int GetPosByIndex(int nIndex)
        {
            if (nIndex >= _nSize)
                throw new System.InvalidOperationException("非法索引");
            if (_nTail == _nHead)
                throw new System.InvalidOperationException("队列为空");
            {
                // One wrap suffices because nIndex is below _nSize; for example, with size 8, head
                // 6 and tail 2, offset 3 gives slot 1.
                int nResult = _nHead + nIndex;
                if (nResult >= _nSize)
                    nResult -= _nSize;
                if (IsExistsThePos(nResult))
                    return nResult;
                else
                    throw new System.InvalidOperationException("指定索引处超出范围");
            }
        }

        /// <summary>
        /// 通过一个数组中的实际位置,获得在数组中的值
        /// 一般通过顺序索引,获得一个数组中的实际位置
        /// 也可以通过获得 _nHead , _nTail  确定顺序索引范围  确定要获取数组中实际的位置
        /// </summary>
        /// <param name="nPos">所要取的数据在数组中的真正位置</param>
        /// <returns>值</returns>
        public SendData GetDataByPos(int nPos)
        {
            if (IsExistsThePos(nPos))
                return _buffer[nPos];
            else
                throw new System.InvalidOperationException("指定索引超出范围");
        }

        public Boolean IsExistsThePos(int nPos) //判定给出的数组的实际下标位置是否在索引范围内
        {
            // Returns false rather than throwing, so GetPosByIndex and GetDataByPos raise the
            // exception.
            if (nPos >= _nSize || nPos < 0 || _nHead == _nTail)
                return false;
            else if (_nTail > _nHead)//尾指针在头指针的后面,中间表示的是一段连续的关系
                return nPos >= _nHead && nPos < _nTail;
            else //尾指针在头指针的前面,中间表示一段断续的关系
                return nPos < _nTail || nPos >= _nHead;


        }
        //使用这种方式获取的数据可能有问题 由于 数据实时 更新插入  会导致数据被覆盖
        public SendData[] GetAllData()
        {
            {
                // Null on empty; otherwise a new array in queue order, copied from head to the
                // array end and then from 0 up to the tail when wrapped.
                if (_nTail == _nHead)
                    return null;
                   
                lock (_buffer)
                {
                    List<SendData> lstValue = new List<SendData>();
                    if (_nHead < _nTail)
                    {
                        int nIndex;
                        for (nIndex = _nHead; nIndex < _nTail; nIndex++)
                            lstValue.Add(_buffer[nIndex]);
                    }
                    else
                    {
                        int nIndex;
                        for (nIndex = _nHead; nIndex < _nSize; nIndex++)
                            lstValue.Add(_buffer[nIndex]);

                        for (nIndex = 0; nIndex < _nTail; nIndex++)
                            lstValue.Add(_buffer[nIndex]);
                    }
                    return lstValue.ToArray();
                }
            }
        }

    }
}
