using System;
using System.Collections;
using System.Data;
using irisRefactor.IrisCamera;

namespace irisMemory
{
	#region IrisCodeListMgr

	/// <summary>
	/// Lightweight In Memory IrisCode Caching
	/// Access high performance Iris Search by IrisCode
	/// The number of Iris codes is dynamically handled
	/// </summary>
	public class IrisCodeListMgr
	{
		#region Members
		/// <summary>
		/// Maps a row position, 0 to count-1, to that person's PERSON_ID string.
		/// </summary>
		Hashtable	m_htblUsers = null;

		/// <summary>
		/// Each instance keeps its own template buffers, sized by its own count.
		/// </summary>
		byte[]	m_byLeft = null;
		byte[]	m_byRight = null;
		int			m_IrisCodeCount = 0;
		/// <summary>
		/// Held while CreateList replaces the count, users and buffers and while they are read, so
		/// no reader sees a list that is only partly loaded.
		/// </summary>
		object		m_Lock = new object();
		IAiCamIrisLib.iCamIrisClass m_iCamIrisLib = new IAiCamIrisLib.iCamIrisClass();
		#endregion Members

		#region Public Methods
		public int TotalUsers
		{
			get { return m_IrisCodeCount; }
		}

		/// <summary>
		/// Create Iris Database matcing table
		/// </summary>
		///<param name="ds">Dataset of Database</param>
		public void CreateList(DataSet ds)
		{
			lock( m_Lock )
			{
				m_IrisCodeCount = ds.Tables[0].Rows.Count;

				m_htblUsers	= new Hashtable();
				// Three templates per person at 1024 bytes each; e.g. 10 people take 30720 bytes per
				// eye.
				m_byLeft	= new byte[ Constants.IRISCODE_SIZE * 2 * m_IrisCodeCount * 3 ];
				m_byRight	= new byte[ Constants.IRISCODE_SIZE * 2 * m_IrisCodeCount * 3 ];

				// Lock Iris Databases
				lock( m_byRight )
				{
					lock( m_byLeft )
					{	
						for( int i = 0; i < ds.Tables[0].Rows.Count; i++ )
						{
							object obLeft1	= ds.Tables[0].Rows[i]["LEFT_IRIS_CODE1"];
							object obRight1	= ds.Tables[0].Rows[i]["RIGHT_IRIS_CODE1"];
							object obLeft2	= ds.Tables[0].Rows[i]["LEFT_IRIS_CODE2"];
							object obRight2	= ds.Tables[0].Rows[i]["RIGHT_IRIS_CODE2"];
							object obLeft3	= ds.Tables[0].Rows[i]["LEFT_IRIS_CODE3"];
							object obRight3	= ds.Tables[0].Rows[i]["RIGHT_IRIS_CODE3"];

							string strGuId	= ds.Tables[0].Rows[i]["PERSON_ID"].ToString();

							// Hashtable.Add throws on a duplicate key; keys are row positions, so they
							// are unique within one call.
							m_htblUsers.Add( i, strGuId );

							// store left eye's iris codes
							if ( System.DBNull.Value != obLeft1 )
									System.Array.Copy( (byte[])obLeft1, 0, m_byLeft, i * 3 * 1024, 1024 );
							// Missing templates leave their 1024-byte slot zeroed; each present array
							// must hold at least 1024 bytes or Array.Copy throws.
							if ( System.DBNull.Value != obLeft2 )
									System.Array.Copy( (byte[])obLeft2, 0, m_byLeft, (i * 3 + 1) * 1024, 1024 );
							if ( System.DBNull.Value != obLeft3 )
									System.Array.Copy( (byte[])obLeft3, 0, m_byLeft, (i * 3 + 2) * 1024, 1024 );

							// store right eye's iris codes
							if ( System.DBNull.Value != obRight1 )
									System.Array.Copy( (byte[])obRight1, 0, m_byRight, i * 3 * 1024, 1024 );
							if ( System.DBNull.Value != obRight2 )
									System.Array.Copy( (byte[])obRight2, 0, m_byRight, (i * 3 + 1) * 1024, 1024 );
							if ( System.DBNull.Value != obRight3 )
									System.Array.Copy( (byte[])obRight3, 0, m_byRight, (i * 3 + 2) * 1024, 1024 );
						}
					}
				}
			}
		
		}

		/// <summary>
		/// Turns the one-based position the matcher returns into a person; e.g. indexes 1 to 6 map
		/// to row 0 and 7 to 12 to row 1.
		/// </summary>
		public string GetUserForIndex( int index )
		{
			int nRow;
			if( (index % 6) != 0 )
				nRow = index / 6; // every six entries is a new person
			else
				nRow = (index / 6) - 1; // if the modulus is 0, make sure to go back a record

			// Out-of-range rows give an empty string instead of a lookup.
			lock( m_Lock )
			{
				if( nRow >= m_htblUsers.Count || nRow < 0 )
					return "";
				else
					return m_htblUsers[nRow].ToString();
			}
		}

		/// <summary>
		/// Match 1:N for the right eye, then the left eye
		/// </summary>
		/// <param name="byImage">Image as byte array</param>
		/// <param name="fHammingDistance">out Hamming Distance</param>
		/// <param name="LeftRight">out 2 for a right eye match, 1 for a left eye match</param>
		/// <returns>0 == "No Match", i.e. 0 iris code matcchs to given iris list</returns>
		public int MatchOneEye( byte[] byImage, out float fHammingDistance, out int LeftRight)
		{
			// Tries the right-eye buffer first and only then the left, returning the first match
			// found; on no match or any SDK error the result is 0 and the distance stays 1.0.
			int nErrorCode;
			object struct_IRIS_CODE = null;

			int nIndex = 0;

			// 1:N Brute Force Matching to List (All)
			fHammingDistance	= 1.0f;
			LeftRight = 0;

			nErrorCode = m_iCamIrisLib.CreateLongIrisCode( byImage, ref struct_IRIS_CODE );

			if( nErrorCode == 0 )
			{
				// m_Lock, then the right lock, then the left, the same order CreateList uses, so the
				// two cannot deadlock each other.
				lock( m_Lock )
				lock( m_byRight )
				{
					// The count passed is twice the number of stored templates, matching
					// GetUserForIndex's six entries per person.
					nErrorCode = m_iCamIrisLib.MatchByLongIrisCode( ref nIndex, ((byte[])struct_IRIS_CODE), m_byRight, m_IrisCodeCount * 3 * 2 );
				
					if ( (nErrorCode == 0) && ( nIndex > 0 ) )
					{
						// RECOGNITION_HD reads back the Hamming distance of the match just made.
						m_iCamIrisLib.GetInformation( Constants.RECOGNITION_HD, ref fHammingDistance );
						LeftRight = 2;
						return nIndex;
					}

					// May as well check the left one too

					lock( m_byLeft )
					{						
						nErrorCode = m_iCamIrisLib.MatchByLongIrisCode( ref nIndex, ((byte[])struct_IRIS_CODE),  m_byLeft, m_IrisCodeCount * 3 * 2 );
						if ( (nErrorCode == 0) && ( nIndex > 0 ) )
						{
							m_iCamIrisLib.GetInformation( Constants.RECOGNITION_HD, ref fHammingDistance );
							LeftRight = 1;
							return nIndex;
						}
					}						
				}
			}

			return 0;
		}

		/// <summary>
		/// Match 1:N for left eye only
		/// </summary>
		/// <param name="byImage">Image as byte array</param>
		/// <param name="fHammingDistance">out Hamming Distance</param>
		/// <returns>0 == "No Match", i.e. 0 iris code matcchs to given iris list</returns>
		public int MatchLeftEye( byte[] byImage, out float fHammingDistance)
		{
			// Left buffer only; it takes m_Lock but, unlike MatchOneEye, no lock on the buffer.
			int nErrorCode;
			object struct_IRIS_CODE = null;
			int nIndex = 0;

			// 1:N Brute Force Matching to List (All)
			fHammingDistance	= 1.0f;

			nErrorCode = m_iCamIrisLib.CreateLongIrisCode( byImage, ref struct_IRIS_CODE );

			if( nErrorCode == 0 )
			{
				lock( m_Lock )
				{
					nErrorCode = m_iCamIrisLib.MatchByLongIrisCode( ref nIndex,  ((byte[])struct_IRIS_CODE), m_byLeft, m_IrisCodeCount * 3 * 2);
					if ( (nErrorCode == 0) && ( nIndex != 0) )
					{
						m_iCamIrisLib.GetInformation( Constants.RECOGNITION_HD, ref fHammingDistance );
						return nIndex;
					}
				}
			}

			return 0;
		}

		/// <summary>
		/// Match 1:N for right eye only
		/// </summary>
		/// <param name="byImage">Image as byte array</param>
		/// <param name="fHammingDistance">out Hamming Distance</param>
		/// <returns>0 == "No Match", i.e. 0 iris code matcchs to given iris list</returns>
		public int MatchRightEye( byte[] byImage, out float fHammingDistance)
		{
			// Right buffer only, under m_Lock but with no lock on the buffer.
			int nErrorCode;
			object struct_IRIS_CODE = null;
			int nIndex = 0;

			// 1:N Brute Force Matching to List (All)
			fHammingDistance	= 1.0f;

			nErrorCode = m_iCamIrisLib.CreateLongIrisCode( byImage, ref struct_IRIS_CODE );

			if( nErrorCode == 0 )
			{
				lock( m_Lock )
				{
					nErrorCode = m_iCamIrisLib.MatchByLongIrisCode( ref nIndex, ((byte[])struct_IRIS_CODE), m_byRight, m_IrisCodeCount * 3 * 2);						
					if ( (nErrorCode == 0) && ( nIndex != 0) )
					{
						m_iCamIrisLib.GetInformation( Constants.RECOGNITION_HD, ref fHammingDistance );
						return nIndex;
					}
				}
			}

			return 0;
		}

		/// <summary>
		/// Match 1:N for either eye
		/// </summary>
		/// <param name="byImage">Image as byte array</param>
		/// <param name="fHammingDistance">out Hamming Distance</param>
		/// <returns>0 == "No Match", i.e. 0 iris code matcchs to given iris list</returns>
		public int MatchEitherEye( byte[] byImage, out float fHammingDistance)
		{
			// Right buffer first and then left, under m_Lock but without buffer locks, and without
			// reporting which eye matched.
			int nErrorCode;
			object struct_IRIS_CODE = null;
			int nIndex = 0;

			// 1:N Brute Force Matching to List (All)
			fHammingDistance	= 1.0f;

			nErrorCode = m_iCamIrisLib.CreateLongIrisCode( byImage, ref struct_IRIS_CODE );

			if ( nErrorCode == 0 )
			{
				lock( m_Lock )
				{
					nErrorCode = m_iCamIrisLib.MatchByLongIrisCode( ref nIndex,((byte[])struct_IRIS_CODE), m_byRight, m_IrisCodeCount * 3 * 2 );
			

					if ( (nErrorCode == 0) && ( nIndex > 0 ) )
					{
						m_iCamIrisLib.GetInformation( Constants.RECOGNITION_HD, ref fHammingDistance );
						return nIndex;
					}


					nErrorCode = m_iCamIrisLib.MatchByLongIrisCode( ref nIndex, ((byte[])struct_IRIS_CODE),  m_byLeft, m_IrisCodeCount * 3 * 2  );

					if ( (nErrorCode == 0) && ( nIndex > 0 ) )
					{
						m_iCamIrisLib.GetInformation( Constants.RECOGNITION_HD, ref fHammingDistance );
						return nIndex;
					}
				}
			}

			return 0;
		}
		#endregion Public Methods
	}
	#endregion
}
