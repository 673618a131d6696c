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
			PPMdStreamDecoder* memory = (PPMdStreamDecoder*)ModuleGlobals.@new( 40u );
			bool constructed = false;
			PPMdStreamDecoder* decoder;
			try
			{
				decoder = ( memory != null ) ? ModuleGlobals.ConstructStreamDecoder( memory ) : null;
				constructed = true;
			}
			finally
			{
				// Frees the allocation only when construction threw.
				if( !constructed )
				{
					ModuleGlobals.delete( (void*)memory );
				}
			}
			this.m_streamDecoder = decoder;
		}


		public unsafe void InitializeDecoder( XceedStream *pInputStream )
		{
			// A null decoder pointer from a failed allocation is passed on unchanged.
			ModuleGlobals.InitializeStreamDecoder( this.m_streamDecoder, pInputStream );
		}

		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}
	}
}
