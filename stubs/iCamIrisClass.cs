// Stand-in for the iris camera vendor's COM SDK (IAiCamIrisLib), which no registry serves and
// which cannot run here. It holds only the three members IrisCodeListMgr calls: the iris code of
// an image is its first IRISCODE_SIZE bytes, and matching is by fractional Hamming distance.
using System;
using System.Numerics;
using irisRefactor.IrisCamera;

namespace IAiCamIrisLib
{
    public class iCamIrisClass
    {
        /// <summary>
        /// A distance under this counts as a match.
        /// </summary>
        const float MATCH_THRESHOLD = 0.32f;

        /// <summary>
        /// Hamming distance of the last match, 1.0 when it found none.
        /// </summary>
        float m_fHammingDistance = 1.0f;

        /// <summary>
        /// Stands in for feature extraction: the code is the image's first IRISCODE_SIZE bytes.
        /// </summary>
        public int CreateLongIrisCode( byte[] byImage, ref object code )
        {
            if ( byImage == null || byImage.Length < Constants.IRISCODE_SIZE )
                return Constants.IAIRIS_ERROR_PARAMETER;

            byte[] byCode = new byte[ Constants.IRISCODE_SIZE ];
            Array.Copy( byImage, byCode, Constants.IRISCODE_SIZE );
            code = byCode;
            return Constants.IAIRIS_ERROR_NONE;
        }

        /// <summary>
        /// Sets index to the 1-based position of the closest of count codes in list whose
        /// distance is under the threshold, or 0 when none is.
        /// </summary>
        public int MatchByLongIrisCode( ref int index, byte[] code, byte[] list, int count )
        {
            index = 0;
            m_fHammingDistance = 1.0f;

            for ( int i = 0; i < count; i++ )
            {
                int nBits = 0;
                for ( int j = 0; j < Constants.IRISCODE_SIZE; j++ )
                    nBits += BitOperations.PopCount( (uint)( code[j] ^ list[i * Constants.IRISCODE_SIZE + j] ) );

                float fHammingDistance = nBits / ( Constants.IRISCODE_SIZE * 8.0f );
                if ( fHammingDistance < MATCH_THRESHOLD && fHammingDistance < m_fHammingDistance )
                {
                    index = i + 1;
                    m_fHammingDistance = fHammingDistance;
                }
            }

            return Constants.IAIRIS_ERROR_NONE;
        }

        /// <summary>
        /// RECOGNITION_HD gives the Hamming distance of the last match.
        /// </summary>
        public int GetInformation( int type, ref float value )
        {
            if ( type != Constants.RECOGNITION_HD )
                return Constants.IAIRIS_ERROR_PARAMETER;

            value = m_fHammingDistance;
            return Constants.IAIRIS_ERROR_NONE;
        }
    }
}
