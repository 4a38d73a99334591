/*
 * A bounded circular queue of Data_show items that refuses new items when full instead of
 * overwriting, and reports to the console. _front is the next slot to read and _rear the next to
 * write. One slot always stays unused, so maxSize gives room for maxSize - 1 items.
 */
using System;
using Usb_can.entity;

namespace Usb_can.tool
{
    class RingBuffer_list_show
    {
        private int _maxSize;
        private int _front;
        private int _rear;
        private Data_show[] _tempArray;

        public RingBuffer_list_show(int maxSize)
        {
            Console.WriteLine(string.Format("MaxSize : {0}", maxSize));
            this._maxSize = maxSize;
            this._tempArray = new Data_show[this._maxSize];
            this._front = 0;
            this._rear = 0;
        }

        /// <summary>
        /// 检查队列是否已满
        /// 如果判断已满的逻辑是判断tail==head,那么就算是空队列也相等,因为还要多存储一个元素
        /// </summary>
        /// <returns></returns>
        public bool IsFull()
        {
            // For example, with maxSize 5, rear 2 and front 3 it is full while holding 4 items.
            return (_rear + 1) % _maxSize == _front;
        }

        /// <summary>
        /// 检查列队是否为空
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            return _rear == _front;
        }
        /// <summary>  大小 = (tail - head + maxsize) % maxsize
        /// 返回队列中有效数据的个数
        /// </summary>
        /// <returns></returns>
        public int Num()
        {
            // For example, maxSize 5, front 3 and rear 1 give (1 + 5 - 3) % 5 = 3.
            return (_rear + _maxSize - _front) % _maxSize;
        }

        /// <summary>
        /// 向队列中存入一个新的值
        /// </summary>
        /// <param name="val">要存入的值</param>
        /// <returns></returns>
        public int EnQueue(Data_show val)
        {
            // Returns 1 when full and stores nothing; 0 means the item was stored.
            if (IsFull())
            {
                Console.WriteLine("队列已满，无法加入数据！");
                // 通过返回代码判断
                return 1;
            }
            lock (_tempArray)
            {
                _tempArray[_rear] = val;
                _rear = (_rear + 1) % _maxSize;
            }
            return 0;
        }

        /// <summary>
        /// 出队列/从队列中取出并且删除一个元素
        /// </summary>
        /// <returns></returns>
        public Data_show DeQueue()
        {
            // Throws a plain Exception when empty, not InvalidOperationException.
            if (IsEmpty())
            {
                throw new Exception("队列是空的，无法取出数据！");
            }
            // 队列是一种先进先出的数据结构
            Data_show t = _tempArray[_front];
            _front = (_front + 1) % _maxSize;
            return t;
        }

        /// <summary>
        /// 展示队列的所有数据,采用由 _front 到 _front +  Num()  遍历方式
        /// </summary>
        public void ShowAll()
        {
            if (IsEmpty())
            {
                Console.WriteLine("队列是空的!");
                return;
            }
            Console.WriteLine("显示队列所有内容：");
            // The counter runs past the array end and is wrapped by % on each read; with maxSize
            // 5, front 3 and Num 3 it prints slots 3, 4, 0.
            for (int i = _front; i < _front + Num(); i++)
            {
                Console.Write(string.Format("{0}\t", _tempArray[i % _maxSize]));
            }
            Console.WriteLine();

        }

        /// <summary>
        /// 打印队列的第一个值
        /// </summary>
        public  void PeekFirst() 
         {
            // Prints a message instead of throwing when empty.
            if (IsEmpty())
            {
                Console.WriteLine("队列是空的，无法取出数据！");
                return;
             }
            Console.WriteLine(string.Format("查看第一个值:{0}", _tempArray[_front]));
        }
    }
}
