/*
 * Picks one of several continuation bodies by an integer label and runs it on the argument passed
 * to the closure. Each label does one of two things. A guard label checks whether the argument is
 * Globals.FALSE: if it is, the result is the empty stream; otherwise it is the Flowable held in
 * the first state slot. A dispatch label unpacks three state slots and the argument, then hands
 * them to a helper that produces the Flowable. The caller must pair each label with a state array
 * laid out for that label's kind.
 */
namespace Zenletia.JLCA.Maps
{
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	public partial class com_ms_dxmedia_Statics_sub:ClosureAtom
	{
		
		/// <summary>
		/// For a label with no case, nothing assigns result, so the method returns null. Guard
		/// labels read only state[0]. Dispatch labels read state[0] through state[2] and treat arg
		/// as a Frame.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			// Stays null until a case assigns it; the final return passes it on unchanged.
			Flowable result = null ;
			// Labels 0, 1, 4, 5, 7, 8 and others repeat the same guard body. Labels 2, 3, 6, 9, 10
			// and others differ only in which helper they call.
			switch (label)
			{
				
				case 0: 
				{
					// With arg equal to Globals.FALSE, the case returns KStream.theEmptyStream at
					// once. Any other value selects state[0], cast to Flowable, which throws
					// InvalidCastException if the slot holds another type.
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					// The break leaves the switch with result set; only the FALSE branch skips the
					// shared return below.
					break;
				}
				
				case 1: 
				{
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 2: 
				{
					// For example, with state {c, env, g} and arg f, this calls z176291(c, f, env,
					// g). Swapping the order of the state slots would make one of the casts throw.
					result = z176291((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 3: 
				{
					// Same unpacking as label 2, but the body comes from m76288 instead.
					result = m76288((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 4: 
				{
					// A guard, like label 0: a non-FALSE argument yields state[0], and FALSE
					// yields the empty stream.
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 5: 
				{
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 6: 
				{
					// The arg passed in must already be a Frame; any other Sexp fails the cast
					// before the helper runs.
					result = m76304((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 7: 
				{
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 8: 
				{
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 9: 
				{
					result = m76318((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 10: 
				{
					// Labels 9 and 10 sit side by side but call different helpers, so callers must
					// keep each label tied to the right body.
					result = z176315((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 11: 
				{
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 12: 
				{
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 13: 
				{
					// A state array with fewer than three entries throws IndexOutOfRangeException
					// here, because state[1] and state[2] are read.
					result = z176331((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 14: 
				{
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 15: 
				{
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 16: 
				{
					result = z176345((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 17: 
				{
					// Labels 16 and 17 again pair a z-prefixed and an m-prefixed helper, each with
					// the same argument order.
					result = m76342((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 18: 
				{
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 19: 
				{
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 20: 
				{
					result = m76358((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 21: 
				{
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 22: 
				{
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 23: 
				{
					result = m76372((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 24: 
				{
					// A null in state[0] passes the Compound cast as null and reaches z176369
					// unchanged.
					result = z176369((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 25: 
				{
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 26: 
				{
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 27: 
				{
					result = z176385((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 28: 
				{
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 29: 
				{
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 30: 
				{
					result = z176399((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 31: 
				{
					result = m76396((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 32: 
				{
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 33: 
				{
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 34: 
				{
					result = m76412((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 35: 
				{
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 36: 
				{
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 37: 
				{
					result = m76426((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 38: 
				{
					// Same four-part call shape; the helper alone decides the resulting Flowable.
					result = z176423((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 39: 
				{
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 40: 
				{
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 41: 
				{
					result = z176439((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 42: 
				{
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 43: 
				{
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 44: 
				{
					result = z176453((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 45: 
				{
					result = m76450((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				
				case 46: 
				{
					// A guard like the others: only a FALSE argument returns early with the empty
					// stream.
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 47: 
				{
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				
				case 48: 
				{
					// Label 48 is the highest label handled; any larger label falls through to
					// return null.
					result = m76466((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				}
			// Reached by every dispatch case and by guard cases whose argument was not FALSE.
			return result;
		}
	}
}
