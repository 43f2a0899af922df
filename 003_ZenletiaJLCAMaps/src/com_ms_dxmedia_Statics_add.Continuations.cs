/*
 * Resumes a suspended step of the add closure: call receives a numeric label, the saved state
 * array and the value just produced, and picks the stream to continue with. There are two kinds of
 * label. Guard labels treat arg as a test result and either pass on the stream saved in state[0]
 * or end that branch with the empty stream. The other labels rebuild typed arguments from state
 * and arg and hand them to a helper of this partial class. Callers must pack state in the layout
 * each label expects, because the casts are the only check.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.JLCA.Maps;
namespace Zenletia.JLCA.Maps
{
public partial class com_ms_dxmedia_Statics_add : ClosureAtom 
{
	/// <summary>
	/// Every case either returns early or sets dstream and breaks, so the single return at the end
	/// yields that case's result. The label alone decides which state slots are read.
	/// </summary>
	public override Flowable call(int label, Object[] state, Sexp arg) 
	{
		// Stays null when label matches no case, meaning anything outside 0 to 34, and that null
		// is returned as is.
		Flowable dstream=null;
		switch(label) 
		{
		case 0:
			// Only the Globals.FALSE value counts as failure here. Any other value, including an
			// empty list, lets the saved stream in state[0] go on. Labels 1, 4, 5, 7, 8 and the
			// other guard cases repeat this exact test.
			if (arg!=Globals.FALSE)
				dstream=(Flowable)state[0];
			else
				return KStream.theEmptyStream;
			break;
		case 1:
			if (arg!=Globals.FALSE)
				dstream=(Flowable)state[0];
			else
				return KStream.theEmptyStream;
			break;
		case 2:
			// Helper labels read state[0] as the Compound being worked on, state[1] as the
			// Environment and state[2] as the Globals, and take arg as the Frame from the previous
			// step. A wrongly typed slot makes the cast throw InvalidCastException before the
			// helper runs.
			dstream=m71250((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 3:
			dstream=z171247((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 4:
			if (arg!=Globals.FALSE)
				dstream=(Flowable)state[0];
			else
				return KStream.theEmptyStream;
			break;
		case 5:
			if (arg!=Globals.FALSE)
				dstream=(Flowable)state[0];
			else
				return KStream.theEmptyStream;
			break;
		case 6:
			dstream=z171263((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 7:
			if (arg!=Globals.FALSE)
				dstream=(Flowable)state[0];
			else
				return KStream.theEmptyStream;
			break;
		case 8:
			if (arg!=Globals.FALSE)
				dstream=(Flowable)state[0];
			else
				return KStream.theEmptyStream;
			break;
		case 9:
			dstream=z171277((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 10:
			dstream=m71274((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 11:
			if (arg!=Globals.FALSE)
				dstream=(Flowable)state[0];
			else
				return KStream.theEmptyStream;
			break;
		case 12:
			if (arg!=Globals.FALSE)
				dstream=(Flowable)state[0];
			else
				return KStream.theEmptyStream;
			break;
		case 13:
			dstream=z171291((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 14:
			if (arg!=Globals.FALSE)
				dstream=(Flowable)state[0];
			else
				return KStream.theEmptyStream;
			break;
		case 15:
			if (arg!=Globals.FALSE)
				dstream=(Flowable)state[0];
			else
				return KStream.theEmptyStream;
			break;
		case 16:
			dstream=z171305((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 17:
			dstream=m71302((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 18:
			if (arg!=Globals.FALSE)
				dstream=(Flowable)state[0];
			else
				return KStream.theEmptyStream;
			break;
		case 19:
			if (arg!=Globals.FALSE)
				dstream=(Flowable)state[0];
			else
				return KStream.theEmptyStream;
			break;
		case 20:
			dstream=z171319((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 21:
			if (arg!=Globals.FALSE)
				dstream=(Flowable)state[0];
			else
				return KStream.theEmptyStream;
			break;
		case 22:
			if (arg!=Globals.FALSE)
				dstream=(Flowable)state[0];
			else
				return KStream.theEmptyStream;
			break;
		case 23:
			dstream=z171333((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 24:
			dstream=m71330((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 25:
			if (arg!=Globals.FALSE)
				dstream=(Flowable)state[0];
			else
				return KStream.theEmptyStream;
			break;
		case 26:
			if (arg!=Globals.FALSE)
				dstream=(Flowable)state[0];
			else
				return KStream.theEmptyStream;
			break;
		case 27:
			dstream=z171347((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 28:
			if (arg!=Globals.FALSE)
				dstream=(Flowable)state[0];
			else
				return KStream.theEmptyStream;
			break;
		case 29:
			if (arg!=Globals.FALSE)
				dstream=(Flowable)state[0];
			else
				return KStream.theEmptyStream;
			break;
		case 30:
			dstream=z171361((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 31:
			dstream=m71358((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		case 32:
			if (arg!=Globals.FALSE)
				dstream=(Flowable)state[0];
			else
				return KStream.theEmptyStream;
			break;
		case 33:
			if (arg!=Globals.FALSE)
				dstream=(Flowable)state[0];
			else
				return KStream.theEmptyStream;
			break;
		case 34:
			dstream=z171375((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			break;
		}
		// For guard labels this is state[0] unchanged; for helper labels it is whatever the helper
		// returned.
		return dstream;
	}
}
}
