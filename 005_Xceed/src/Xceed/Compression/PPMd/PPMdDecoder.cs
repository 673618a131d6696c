/*
 * Creates a native stream decoder in unmanaged memory and binds it to an input stream;
 * InitializeDecoder relies on the pointer the constructor stores.
 */
using System;

namespace Xceed.Compression.PPMd
{
	public partial class PPMdDecoder: IDisposable
	{
		private unsafe PPMdStreamDecoder* m_streamDecoder;

		public unsafe PPMdDecoder()
		{
			PPMdStreamDecoder* memory = (PPMdStreamDecoder*)Module1.@new( 40u );
			bool constructed = false;
			PPMdStreamDecoder* decoder;
			try
			{
				decoder = ( memory != null ) ? Module1.ConstructStreamDecoder( memory ) : null;
				constructed = true;
			}
			finally
			{
				// Frees the allocation only when construction threw.
				if( !constructed )
				{
					Module1.delete( (void*)memory );
				}
			}
			this.m_streamDecoder = decoder;
		}


		public unsafe void InitializeDecoder( XceedStream *pInputStream )
		{
			// A null decoder pointer from a failed allocation is passed on unchanged.
			Module1.InitializeStreamDecoder( this.m_streamDecoder, pInputStream );
		}

		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}
	}
}
