/*
 * Fixed-size ring buffer of Debug_rec entries. _nHead marks the oldest item and _nTail the next
 * free slot, and one slot is kept free so equal indices mean empty; a queue of size n therefore
 * holds at most n - 1 items. Enqueue overwrites the oldest entry once full instead of failing,
 * while Dequeue, Peek and Tail throw InvalidOperationException on an empty queue. Ringq_Push and
 * Ringq_Poll move an index the caller owns, and the index helpers map positions counted from the
 * head onto array slots.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Usb_can.debug
{
    public class Queue_Debug
    {
        public readonly int _nSize;//动态数组大小  
        public readonly Debug_rec[] _buffer;//动态数组 
        public int _nHead = 0;//队列头(存储数据,此位置有值)
        public int _nTail = 0;//队列尾(存储数据,此位置无值)
        /// <summary>
        /// Example: with size 5, head 3 and tail 1 the items wrap, giving 1 + 5 - 3 = 3 items at
        /// slots 3, 4 and 0.
        /// </summary>
        public int Count//数组的有效长度(最大时队列长度为nSize-1)
        {
            get
            {
                if (_nTail == _nHead) return 0;//0 表示没有数据
                return _nTail > _nHead ? (_nTail - _nHead) : (_nTail + _nSize - _nHead);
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
        //构造函数  传入初始化的大小
        public Queue_Debug(int nMaxLen)
        {
            // nMaxLen must be at least 1, since every index step takes % _nSize; with 1, each
            // Enqueue moves head onto tail again, so the queue never holds an item.
            _nSize = nMaxLen;
            _nTail = 0;
            _nHead = 0;
            _buffer = new Debug_rec[nMaxLen];
        }
        public int get_queue_left_size()
        {

            // Returns _nSize minus the item count, so the reserved free slot is included: size 5
            // with 3 items reports 2, and an empty queue reports 5.
            return _nSize - ((_nTail - _nHead + _nSize) % _nSize);
        }
        /// <summary>
        /// 在数组尾部添加一个元素
        /// </summary>
        /// <param name="nData"></param>
        public void Ringq_Push(Debug_rec nData, ref int tail_temp)
        {
            // Writes at and advances only the caller's index, leaving _nHead and _nTail untouched
            // and doing no full or empty check.
            _buffer[tail_temp] = nData;
            tail_temp = (tail_temp + 1) % _nSize;
        }

        /// <summary>
        /// 从头部获取一个数据
        /// </summary>
        /// <returns>返回查询到的值</returns>
        public Debug_rec Ringq_Poll(ref int head_temp)
        {
            Debug_rec data = _buffer[head_temp];
            head_temp = (head_temp + 1) % _nSize;
            return data;
        }

        /// <summary>
        /// 在队列尾部插入数据
        /// </summary>
        /// <param name="nData"></param>
        public void Enqueue(Debug_rec nData)
        {
            _buffer[_nTail] = nData;
            _nTail = (_nTail + 1) % _nSize;
            // Example: size 4, head 0, tail 3; storing at slot 3 wraps tail to 0, which equals
            // head, so head moves to 1 and the item at slot 0 is dropped.
            if (_nTail == _nHead) _nHead = (_nHead + 1) % _nSize;//当 nHead=nTail 时表示是空而不是满所以预留一个_nHead指向的数据位置，此处(_nHead + 1) % _nSize 的目的是为了防止下标越界。
        }

        /// <summary>
        /// 返回队列的头数据,并队列向头部靠近一个位置
        /// </summary>
        /// <returns></returns>
        public Debug_rec Dequeue()
        {
            if (_nTail == _nHead) throw new InvalidOperationException("队列为空");
            Debug_rec nData = _buffer[_nHead];
            _nHead = (_nHead + 1) % _nSize;
            return nData;
        }

        /// <summary>
        /// 清空队列
        /// </summary>
        public void Clear()
        {
            // Only the indices are reset; old Debug_rec references stay in _buffer until
            // overwritten.
            _nTail = 0;
            _nHead = 0;
        }

        /// <summary>
        /// 查询队列头但是不删除
        /// </summary>
        /// <returns></returns>
        public Debug_rec Peek()
        {
            if (_nTail == _nHead) throw new InvalidOperationException("队列为空");
            return _buffer[_nHead];
        }

        public bool IsEmpty()
        {
            if (_nTail == _nHead)
                return true;
            return false;
        }

        /// <summary>
        /// 返回尾部数据(不删除尾部数据)，尾部数据始终为最新数据
        /// </summary>
        /// <returns></returns>
        public Debug_rec Tail()
        {
            // The newest item sits just before _nTail, wrapping to the last slot when _nTail is 0.
            if (_nTail == _nHead) throw new InvalidOperationException("队列为空");
            //取出最新的进入队列的数据
            if (_nTail == 0)
                return _buffer[_nSize - 1];
            else
                return _buffer[_nTail - 1];
        }

        /// <summary>
        /// 通过索引获取数据
        /// </summary>
        /// <param name="nDataIndex"></param>
        /// <returns></returns>
        public Debug_rec GetDataByIndex(int nDataIndex)
        {
            // 限制索引越界
            int nIndexPos = GetPosByIndex(nDataIndex);
            return GetDataByPos(nIndexPos);
        }

        /// <summary>
        /// 通过索引获取数据的具体位置
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public int GetPosByIndex(int nIndex)
        {
            if (nIndex >= _nSize) throw new InvalidOperationException("非法索引");
            if (_nTail == _nHead) throw new InvalidOperationException("队列为空");
            // Index counts from the head: size 5, head 3, index 3 gives 6, wrapped to slot 1,
            // which is accepted only if it lies before the tail.
            int nIndexPos = _nHead + nIndex;
            if (nIndexPos >= _nSize) nIndexPos -= _nSize;
            if (IsExistsThePos(nIndexPos))
                return nIndexPos;
            else
                throw new InvalidOperationException("指定索引处超出范围");
        }

        /// <summary>
        /// 获取指定的位置
        /// </summary>
        /// <param name="nPos"></param>
        /// <returns></returns>
        public Debug_rec GetDataByPos(int nPos)
        {
            if (IsExistsThePos(nPos))
                return _buffer[nPos];
            else
                throw new InvalidOperationException("指定索引超出范围");
        }

        /// <summary>
        /// 判断指定的位置是否存在队列中
        /// </summary>
        /// <param name="nPos"></param>
        /// <returns></returns>
        public bool IsExistsThePos(int nPos)
        {
            if (nPos >= _nSize || nPos < 0 || _nHead == _nTail)
                return false;
            // Items are contiguous from head to tail when tail is ahead; otherwise they run from
            // head to the array's end and from 0 up to tail.
            if (_nTail > _nHead)
                return (nPos >= _nHead && nPos < _nTail);
            else
                return (nPos < _nTail) || (nPos >= _nHead);
        }

        /// <summary>
        /// 获取队列中所有的数据（按从q0->qn顺序存储）
        /// </summary>
        /// <returns></returns>
        public Debug_rec[] GetAllData()
        {
            // An empty queue yields null, not an empty array, and this check runs before the lock.
            if (_nTail == _nHead) return null;
            // Only this method locks _buffer; Enqueue, Dequeue and the others do not take the
            // lock.
            lock (_buffer)
            {
                List<Debug_rec> oArray = new List<Debug_rec>();
                if (_nHead < _nTail)
                {
                    for (int i = _nHead; i < _nTail; i++)
                        oArray.Add(_buffer[i]);
                }
                else
                {
                    for (int i = _nHead; i < _nSize; i++)
                        oArray.Add(_buffer[i]);
                    for (int i = 0; i < _nTail; i++)
                        oArray.Add(_buffer[i]);
                }
                return oArray.ToArray();
            }
        }


    }
}
