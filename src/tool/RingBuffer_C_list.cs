/*
 * Holds Data_show items in a fixed-size circular array where equal head and tail indices mean
 * empty. Enqueue overwrites the oldest item when full, so at most nMaxLen - 1 items are kept.
 * Writes, removals, Clear and the copy in GetAllData lock on the _buffer array, so code using them
 * shares that one lock object. Ordered lookup turns an offset from the head into an array slot in
 * GetPosByIndex and checks it with IsExistsThePos.
 */
using Usb_can.entity;
using System;
using System.Collections.Generic;


namespace Usb_can.tool
{
    public class RingBuffer_C_list
    {
        /// <summary>
        /// Readonly, so the object used for locking never changes after construction.
        /// </summary>
        private readonly Data_show[] _buffer;
        private readonly int _nSize;//大小
        public int _nHead;
        public int _nTail;
        // 队列的元素个数,注意,不是队列长度
        public int Count
        {
            get
            {
                // Example with a wrapped tail: size 10, head 8 and tail 3 give 3 + 10 - 8 = 5.
                if (_nTail == _nHead)
                    return 0;
                return _nTail > _nHead ? _nTail - _nHead : _nTail + _nSize - _nHead;
            }
        }
        // 获取队列的头索引
        public int HeadIndex
        {
            get
            {
                return _nHead;
            }
        }
        // 获取队列的尾索引
        public int TailIndex
        {
            get
            {
                return _nTail;
            }
        }

        public RingBuffer_C_list(int nMaxLen)
        {
            _nSize = nMaxLen;
            _nTail = 0;
            _nHead = 0;
            _buffer = new Data_show[nMaxLen];
        }

        public int get_queue_left_size()
        {
            // Keeps one slot spare; for example, size 6, head 4 and tail 1 leave 3 used and 6 - 1
            // - 3 = 2 free. Adding _nSize before % keeps the left side nonnegative.
            return _nSize - 1 - ((_nTail - _nHead + _nSize) % _nSize);
        }

        // 加入一个元素，如果队已满，原来的头被覆盖丢失
        public void Enqueue(Data_show nData)
        {
             lock(_buffer)
            {
                // For example, with size 3 and head 0, a third Enqueue writes slot 2 and the tail
                // wraps to 0 and meets the head. The head then moves to 1, the first item is lost,
                // and 2 remain.
                _buffer[_nTail] = nData;
                _nTail = (_nTail + 1) % _nSize;
                if (_nTail == _nHead)
                    _nHead = (_nHead + 1) % _nSize;
            }
                
        }

        // 获取头元素，并删除头元素
        public Data_show Dequeue()
        {
            // Throws InvalidOperationException when empty; the vacated slot is not cleared and
            // keeps the item until overwritten.
            if (_nTail == _nHead)
                throw new System.InvalidOperationException("队列为空");

           lock (_buffer) 
            {
                Data_show nVal = _buffer[_nHead];
               
                    _nHead = (_nHead + 1) % _nSize;
                return nVal;
            }
        }
        // 清空队列
        public void Clear()
        {
            lock (_buffer)
            {
                // Only the indices reset; the array still holds the old items.
                _nTail = _nHead = 0;
            }
        }
        // 获取但不移除头元素,如果队列为空，抛出异常
        public Data_show Peek()
        {
            if (_nTail == _nHead)
                throw new System.InvalidOperationException("队列为空");

            lock (_buffer)
                return _buffer[_nHead];
        }
     
        // 判断队列是否为空
        public Boolean IsEmpty()
        {
            if (_nTail == _nHead)
            {
                return true;
            }
            lock (_buffer)
            {
                return false;
            }
        }
        // 获取最后一个元素,即，通过enqueue加入的最后一个元素
        public Data_show Tail()
        {
            if (_nTail == _nHead)
                throw new System.InvalidOperationException("队列为空");

            // The newest item sits one slot before the tail, which wraps to _nSize - 1 when the
            // tail is 0.
            if (_nTail == 0)
                return _buffer[_nSize - 1];
            else
                return _buffer[_nTail - 1];
        }

        // 从队列中依据顺序索引 获取指定数据
        public Data_show GetDataByIndex(int nDataIndex)
        {
            int nDataPos =  GetPosByIndex(nDataIndex);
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
                // With size 8, head 6 and tail 3, offset 3 gives slot 1, which is inside the
                // range, while offset 5 gives slot 3, which is at the tail and makes this throw.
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
        public Data_show GetDataByPos(int nPos)
        {
            if (IsExistsThePos(nPos))
                return _buffer[nPos];
            else
                throw new System.InvalidOperationException("指定索引超出范围");
        }

        public Boolean IsExistsThePos(int nPos) //判定给出的数组的实际下标位置是否在索引范围内
        {
            // Returns false instead of throwing, leaving the choice of exception to GetPosByIndex
            // and GetDataByPos.
            if (nPos >= _nSize || nPos < 0 || _nHead == _nTail)
                return false;
            else if (_nTail > _nHead)//尾指针在头指针的后面,中间表示的是一段连续的关系
                return nPos >= _nHead && nPos < _nTail;
            else //尾指针在头指针的前面,中间表示一段断续的关系
                return nPos < _nTail || nPos >= _nHead;
            

        }
        /// <summary>
        /// 返回队列内容的一个副本
        /// </summary>
        public Data_show[] GetAllData()
        {
            {
                // Returns null on empty; otherwise items come in queue order, so size 5, head 3
                // and tail 1 yield slots 3, 4, 0.
                if (_nTail == _nHead)
                    return null;

                    lock (_buffer)
                {
                    List<Data_show> lstValue = new List<Data_show>();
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
