/*
 * Presents the tail of a parent stream, from a split position to its end, as a stream whose
 * positions and length are offset by that split. It records where it last left the parent. Each
 * read, write, seek, position or length change first checks that the parent is still there, then
 * stores the new parent position. Moving the parent through another reference therefore raises
 * InvalidOperationException on the next call. Disposing the SubStream disposes the parent too.
 */
using System;
using System.IO;

namespace EvveVex.Executive
{
    public class SubStream : Stream
    {
        private readonly Stream mParentStream;
        private readonly long mSplitPosition;
        private long mPositionInParentStream;

        public SubStream(Stream parentStream, long splitPosition)
        {
            if (parentStream == null)
                throw new ArgumentNullException("parentStream");

            // A split equal to the parent length is allowed and gives an empty substream.
            if (splitPosition < 0 || splitPosition > parentStream.Length)
                throw new ArgumentException("The split position must be in the range of 0 and the parent stream length.");

            this.mSplitPosition = splitPosition;
            this.mParentStream = parentStream;
            // Moving the parent to the split here sets the position that the first Precondition
            // check expects.
            parentStream.Position = splitPosition;
            mPositionInParentStream = splitPosition;
        }

        public override bool CanRead
        {
            get { return mParentStream.CanRead; }
        }

        public override bool CanSeek
        {
            get { return mParentStream.CanSeek; }
        }

        public override bool CanWrite
        {
            get { return mParentStream.CanWrite; }
        }

        public override bool CanTimeout
        {
            get { return mParentStream.CanTimeout; }
        }

        public override int ReadTimeout
        {
            get { return mParentStream.ReadTimeout; }
            set { mParentStream.ReadTimeout = value; }
        }

        public override int WriteTimeout
        {
            get { return mParentStream.WriteTimeout; }
            set { mParentStream.WriteTimeout = value; }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            Precondition();
            var numberOfBytes = mParentStream.Read(buffer, offset, count);
            Postcondition();
            return numberOfBytes;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            Precondition();
            mParentStream.Write(buffer, offset, count);
            Postcondition();
        }

        public override long Length
        {
            // Follows the parent's current length, so writes past the end grow it. With a split of
            // 100 and a 150-byte parent, the result is 50.
            get { return mParentStream.Length - mSplitPosition; }
        }

        public override long Position
        {
            get
            {
                Precondition();
                return mParentStream.Position - mSplitPosition;
            }
            set
            {
                Precondition();
                mParentStream.Position = value + mSplitPosition;
                Postcondition();
            }
        }

        public override void SetLength(long value)
        {
            Precondition();
            // The length is relative to the split, so SetLength(20) with a split of 100 makes the
            // parent 120 bytes long.
            mParentStream.SetLength(value + mSplitPosition);
            Postcondition();
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            Precondition();
            // Every origin resolves to a position relative to the split, then goes through the
            // Position setter. With a split of 100 and Length 50, Seek(-5, SeekOrigin.End) returns
            // 45 and leaves the parent at 145.
            long newPosition = 0;
            switch (origin)
            {
                case SeekOrigin.Begin:
                    newPosition = offset;
                    break;
                case SeekOrigin.Current:
                    newPosition = Position + offset;
                    break;
                case SeekOrigin.End:
                    newPosition = Length + offset;
                    break;
            }

            if (newPosition < 0)
                throw new IOException("An attempt was made to move the position before the beginning of the stream.");

            Position = newPosition;
            Postcondition();
            return Position;
        }

        public override void Flush()
        {
            mParentStream.Flush();
        }

        protected override void Dispose(bool disposing)
        {
            mParentStream.Dispose();
            base.Dispose(disposing);
        }

        private void Precondition()
        {
            if (mParentStream.Position != mPositionInParentStream)
                throw new InvalidOperationException("The parent stream position was modified outside the SubStream instance.");
        }

        private void Postcondition()
        {
            // Stores the parent position before the range check. After a move before the split
            // throws, the next Precondition still matches the parent.
            mPositionInParentStream = mParentStream.Position;
            if (mPositionInParentStream < mSplitPosition)
                throw new InvalidOperationException("The position in the parent stream was set before the beginning of the SubStream.");
        }
    }
}
