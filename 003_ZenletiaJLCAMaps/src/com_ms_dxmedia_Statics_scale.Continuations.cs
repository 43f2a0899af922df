/*
 * Resumes a suspended computation of this closure by a numeric label, as one case of a switch in
 * call. Most labels act as filters: if the value passed in is anything but Globals.FALSE, they
 * return the Flowable saved in state slot 0, and otherwise they return the shared empty stream.
 * The other labels unpack a Compound, an Environment and a Globals from state slots 0 to 2, treat
 * the passed value as a Frame, and hand them to the method named in that case. The caller must
 * fill state in the layout that the label expects.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dxmedia_Statics_scale:ClosureAtom
	{
		/// <summary>
		/// The label picks the continuation body, state carries the values captured when that
		/// continuation was made, and arg is the value it resumes with; a label outside 0 to 41
		/// falls through to return null.
		/// </summary>
		public override Flowable  call ( int label ,  Object[]  state ,  Sexp  arg )
		{
			
			// Each case returns directly, so no case falls into the next, and the order of cases
			// has no effect on the result.
			switch ( label )
			{
				// Filter continuation: state holds one used slot, a Flowable; for example call(0,
				// [s], x) returns s whenever x is not Globals.FALSE.
				case 0  : 
					// Only Globals.FALSE is rejected here; any other value, whatever its content,
					// lets the saved Flowable through.
					if ( arg != Globals.FALSE )
						return ( Flowable ) state [ 0 ];	
					// The rejected branch yields the shared empty stream, not null, so callers can
					// keep treating the result as a stream.
					return KStream.theEmptyStream;
				
				case 1  : 
					if ( arg != Globals.FALSE )
						return ( Flowable ) state [ 0 ];	
					return KStream.theEmptyStream;
				
				case 2  : 
					if ( arg != Globals.FALSE )
						return ( Flowable ) state [ 0 ];	
					return KStream.theEmptyStream;
				
				// Frame continuation: for example call(3, [c, env, g], f) becomes z175581(c, f,
				// env, g); the frame arrives as arg while slot 0, slot 1 and slot 2 supply the
				// compound, environment and globals in that order.
				case 3  : 
					// If a state slot or arg holds an object of another type, the cast throws
					// InvalidCastException before the named method runs.
					return z175581 ( ( Compound ) state [ 0 ] , ( Frame ) arg , ( Environment ) state [ 1 ] , ( Globals ) state [ 2 ] ) ;
				
				case 4  : 
					return m75576 ( ( Compound ) state [ 0 ] , ( Frame ) arg , ( Environment ) state [ 1 ] , ( Globals ) state [ 2 ] ) ;
				
				case 5  : 
					return z175573 ( ( Compound ) state [ 0 ] , ( Frame ) arg , ( Environment ) state [ 1 ] , ( Globals ) state [ 2 ] ) ;
				
				case 6  : 
					if ( arg != Globals.FALSE )
						return ( Flowable ) state [ 0 ];	
					return KStream.theEmptyStream;
				
				case 7  : 
					if ( arg != Globals.FALSE )
						return ( Flowable ) state [ 0 ];	
					return KStream.theEmptyStream;
				
				case 8  : 
					if ( arg != Globals.FALSE )
						return ( Flowable ) state [ 0 ];	
					return KStream.theEmptyStream;
				
				case 9  : 
					// The casts and argument order here match every other frame case; only the
					// target method differs between labels.
					return z175599 ( ( Compound ) state [ 0 ] , ( Frame ) arg , ( Environment ) state [ 1 ] , ( Globals ) state [ 2 ] ) ;
				
				case 10  : 
					return m75594 ( ( Compound ) state [ 0 ] , ( Frame ) arg , ( Environment ) state [ 1 ] , ( Globals ) state [ 2 ] ) ;
				
				case 11  : 
					if ( arg != Globals.FALSE )
						return ( Flowable ) state [ 0 ];	
					return KStream.theEmptyStream;
				
				case 12  : 
					if ( arg != Globals.FALSE )
						return ( Flowable ) state [ 0 ];	
					return KStream.theEmptyStream;
				
				case 13  : 
					if ( arg != Globals.FALSE )
						return ( Flowable ) state [ 0 ];	
					return KStream.theEmptyStream;
				
				case 14  : 
					return m75618 ( ( Compound ) state [ 0 ] , ( Frame ) arg , ( Environment ) state [ 1 ] , ( Globals ) state [ 2 ] ) ;
				
				case 15  : 
					return z175613 ( ( Compound ) state [ 0 ] , ( Frame ) arg , ( Environment ) state [ 1 ] , ( Globals ) state [ 2 ] ) ;
				
				case 16  : 
					return m75610 ( ( Compound ) state [ 0 ] , ( Frame ) arg , ( Environment ) state [ 1 ] , ( Globals ) state [ 2 ] ) ;
				
				case 17  : 
					if ( arg != Globals.FALSE )
						return ( Flowable ) state [ 0 ];	
					return KStream.theEmptyStream;
				
				case 18  : 
					if ( arg != Globals.FALSE )
						return ( Flowable ) state [ 0 ];	
					return KStream.theEmptyStream;
				
				case 19  : 
					if ( arg != Globals.FALSE )
						return ( Flowable ) state [ 0 ];	
					return KStream.theEmptyStream;
				
				case 20  : 
					return m75636 ( ( Compound ) state [ 0 ] , ( Frame ) arg , ( Environment ) state [ 1 ] , ( Globals ) state [ 2 ] ) ;
				
				case 21  : 
					return z175631 ( ( Compound ) state [ 0 ] , ( Frame ) arg , ( Environment ) state [ 1 ] , ( Globals ) state [ 2 ] ) ;
				
				case 22  : 
					if ( arg != Globals.FALSE )
						return ( Flowable ) state [ 0 ];	
					return KStream.theEmptyStream;
				
				case 23  : 
					if ( arg != Globals.FALSE )
						return ( Flowable ) state [ 0 ];	
					return KStream.theEmptyStream;
				
				case 24  : 
					return m75650 ( ( Compound ) state [ 0 ] , ( Frame ) arg , ( Environment ) state [ 1 ] , ( Globals ) state [ 2 ] ) ;
				
				case 25  : 
					return z175647 ( ( Compound ) state [ 0 ] , ( Frame ) arg , ( Environment ) state [ 1 ] , ( Globals ) state [ 2 ] ) ;
				
				case 26  : 
					if ( arg != Globals.FALSE )
						return ( Flowable ) state [ 0 ];	
					return KStream.theEmptyStream;
				
				case 27  : 
					if ( arg != Globals.FALSE )
						return ( Flowable ) state [ 0 ];	
					return KStream.theEmptyStream;
				
				case 28  : 
					return z175663 ( ( Compound ) state [ 0 ] , ( Frame ) arg , ( Environment ) state [ 1 ] , ( Globals ) state [ 2 ] ) ;
				
				case 29  : 
					if ( arg != Globals.FALSE )
						return ( Flowable ) state [ 0 ];	
					return KStream.theEmptyStream;
				
				case 30  : 
					if ( arg != Globals.FALSE )
						return ( Flowable ) state [ 0 ];	
					return KStream.theEmptyStream;
				
				case 31  : 
					return z175677 ( ( Compound ) state [ 0 ] , ( Frame ) arg , ( Environment ) state [ 1 ] , ( Globals ) state [ 2 ] ) ;
				
				case 32  : 
					return m75674 ( ( Compound ) state [ 0 ] , ( Frame ) arg , ( Environment ) state [ 1 ] , ( Globals ) state [ 2 ] ) ;
				
				case 33  : 
					if ( arg != Globals.FALSE )
						return ( Flowable ) state [ 0 ];	
					return KStream.theEmptyStream;
				
				case 34  : 
					if ( arg != Globals.FALSE )
						return ( Flowable ) state [ 0 ];	
					return KStream.theEmptyStream;
				
				case 35  : 
					return m75690 ( ( Compound ) state [ 0 ] , ( Frame ) arg , ( Environment ) state [ 1 ] , ( Globals ) state [ 2 ] ) ;
				
				case 36  : 
					if ( arg != Globals.FALSE )
						return ( Flowable ) state [ 0 ];	
					return KStream.theEmptyStream;
				
				case 37  : 
					return z175701 ( ( Compound ) state [ 0 ] , ( Frame ) arg , ( Environment ) state [ 1 ] , ( Globals ) state [ 2 ] ) ;
				
				case 38  : 
					if ( arg != Globals.FALSE )
						return ( Flowable ) state [ 0 ];	
					return KStream.theEmptyStream;
				
				case 39  : 
					if ( arg != Globals.FALSE )
						return ( Flowable ) state [ 0 ];	
					return KStream.theEmptyStream;
				
				case 40  : 
					return m75718 ( ( Compound ) state [ 0 ] , ( Frame ) arg , ( Environment ) state [ 1 ] , ( Globals ) state [ 2 ] ) ;
				
				case 41  : 
					// Label 41 is the highest label handled, and it uses the same filter rule as
					// label 0.
					if ( arg != Globals.FALSE )
						return ( Flowable ) state [ 0 ];	
					return KStream.theEmptyStream;
				}
			// Reached only for labels with no case, so a caller that gets null has passed a label
			// this closure does not define.
			return null;
		}
	}
}
