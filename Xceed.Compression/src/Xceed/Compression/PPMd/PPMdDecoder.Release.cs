/*
 * The rest of PPMdDecoder: releases the native stream decoder once, on Dispose or finalization.
 */
namespace Xceed.Compression.PPMd
{
	public partial class PPMdDecoder
	{
		~PPMdDecoder()
		{
			Dispose( false );
		}

		protected virtual unsafe void Dispose( bool disposing )
		{
			if( this.m_streamDecoder != null )
			{
				ModuleGlobals.delete( (void*)this.m_streamDecoder );
				this.m_streamDecoder = null;
			}
		}
	}
}
