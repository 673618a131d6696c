/*
 * The rest of PPMdEncoder: releases the native stream encoder once, on Dispose or finalization.
 */
namespace Xceed.Compression.PPMd
{
	public partial class PPMdEncoder
	{
		~PPMdEncoder()
		{
			Dispose( false );
		}

		protected virtual unsafe void Dispose( bool disposing )
		{
			if( this.m_streamEncoder != null )
			{
				ModuleGlobals.delete( (void*)this.m_streamEncoder );
				this.m_streamEncoder = null;
			}
		}
	}
}
