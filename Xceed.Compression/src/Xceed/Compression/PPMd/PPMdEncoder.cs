/*
 * Creates a native stream encoder in unmanaged memory and holds its pointer until disposal.
 */
using System;

namespace Xceed.Compression.PPMd
{
	public partial class PPMdEncoder: IDisposable
	{
		private unsafe PPMdStreamEncoder* m_streamEncoder;

		public unsafe PPMdEncoder()
		{
			PPMdStreamEncoder* memory = (PPMdStreamEncoder*)ModuleGlobals.@new( 40u );
			bool constructed = false;
			PPMdStreamEncoder* encoder;
			try
			{
				encoder = ( memory != null ) ? ModuleGlobals.ConstructStreamEncoder( memory ) : null;
				constructed = true;
			}
			finally
			{
				// Frees the raw allocation only when construction threw, so it does not leak; a
				// null allocation leaves the pointer null.
				if( !constructed )
				{
					ModuleGlobals.delete( (void*)memory );
				}
			}
			this.m_streamEncoder = encoder;
		}

		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}
	}
}
