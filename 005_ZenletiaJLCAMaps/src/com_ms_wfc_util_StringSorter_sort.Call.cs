/*
 * Routes a resumption request to one of 132 branches chosen by an integer label from 0 to 131, and
 * returns that branch's Flowable. Two branch shapes alternate in runs across that range. One shape
 * unpacks state into a Compound, an Environment and a Globals, reads arg as a Frame, and hands all
 * four to a method of this class whose result becomes the answer. The other shape reads arg as a
 * test outcome and yields either the Flowable kept in state[0] or the shared empty stream. The
 * caller must build state to suit the label, since the same slot holds different types in the two
 * shapes.
 */
using System;

namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_wfc_util_StringSorter_sort : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Apply the closure on the current rule set
		/// </summary>
		/// <param name="label"> the branch label where the computation left in the last exit </param>
		/// <param name="state"> the continuation carrier </param>
		/// <param name="arg"> the flowing value in the parent context. </param>
		/// <returns> the result value of a single branch approach </returns>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			// Stays null only when no case matches, which happens just for a label below 0 or
			// above 131. In that case the final return hands null back to the caller rather than
			// throwing, so an unknown label surfaces as a null result, not as an exception raised
			// here.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer = null;
			// Every label from 0 through 131 has its own case, with no gaps and no default branch.
			// A new label needs a case added here, or call returns null for it. Of the 132 cases,
			// 62 dispatch to a method and 70 are test branches.
			switch (label)
			{
				// Label 0 is the only method-dispatch case before the first run of test branches.
				// state[0] must be a Compound, state[1] an Environment, state[2] a Globals, and
				// arg a Frame. A wrong type throws InvalidCastException, and a state array with
				// fewer than three slots throws IndexOutOfRangeException before the method is
				// reached.
				case 0: 
					// The arguments are passed in the order Compound, Frame, Environment, Globals.
					// Every method-dispatch case in this switch keeps that exact order, so each
					// target method must take its parameters in the same sequence. Whatever
					// Flowable z160889 returns, null included, becomes the answer unchanged.
					answer = this.z160889(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Labels 1 to 5 form the first run of test branches. Here arg is a condition
				// result, not a Frame. Only state[0] is read, and it must hold a Flowable rather
				// than a Compound, so a state array built for label 0 does not fit these labels.
				case 1: 
					// Any arg that the != operator finds different from Globals.FALSE counts as a
					// pass, not just one chosen true value. A Frame, a number or a list in arg
					// would all let the branch through, and only Globals.FALSE itself leads to the
					// empty stream.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						// On a pass, state[0] is handed on as the answer without any other work.
						// Example: with state = { s }, s a Flowable, and arg not FALSE, label 1
						// returns s. Slots after state[0] are not read, so a one-element array is
						// enough for these labels.
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						// On a fail the method returns KStream.theEmptyStream at once instead of
						// assigning answer and breaking. The effect is the same, because nothing
						// runs after the switch except the return of answer.
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Labels 2 through 5 repeat label 1 line for line and differ only in the case
				// number. A change to the test rule has to be copied into all 70 such cases to
				// keep them in step.
				case 2: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Label 3: arg of Globals.FALSE gives theEmptyStream, and any other arg gives
				// state[0] cast to Flowable. A null state[0] passes the cast and comes back as
				// null.
				case 3: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 4: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Label 5 closes the first test run. Label 6 switches back to method dispatch, so
				// state is read as Compound, Environment, Globals again from this point.
				case 5: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Labels 6 to 10 are five method-dispatch cases, the longest kind of run along
				// with 25 to 29. Each one needs all three state slots and a Frame in arg.
				case 6: 
					// Worked trace for label 6: with state = { c, e, g } and arg = f, the call is
					// m60914(c, f, e, g). Note that arg moves into the second position and
					// state[1] into the third, so the Frame sits between the Compound and the
					// Environment.
					answer = this.m60914(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 7: 
					answer = this.z160909(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Label 8 dispatches in the same way to m60904, passing state[0], arg, state[1]
				// and state[2] in that order. The answer is whatever that method returns.
				case 8: 
					answer = this.m60904(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Label 9 goes to z160899. Within a run, the target methods are laid out one after
				// another by label and share no code here, so relabelling one case changes which
				// method a stored label reaches.
				case 9: 
					answer = this.z160899(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Label 10 ends the run. An arg that is not a Frame, such as the truth value a
				// test label expects, throws InvalidCastException at this cast rather than inside
				// m60896.
				case 10: 
					answer = this.m60896(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Labels 11 to 15 are test branches again, with the same shape as 1 to 5. state[0]
				// must be a Flowable here, and arg is compared only with Globals.FALSE.
				case 11: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Label 12: for example, arg equal to Globals.FALSE returns theEmptyStream no
				// matter what state[0] holds, because state is never read on the fail path.
				case 12: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Label 13 reads state only on the pass path. An empty state array therefore works
				// when arg is FALSE, but throws IndexOutOfRangeException when arg is anything
				// else.
				case 13: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 14: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Label 15 is the last of this five-case test run. It is followed by the four
				// method labels 16 to 19.
				case 15: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Labels 16 to 19 form a method run of four cases. The first in the run calls
				// m60940, and the others alternate z and m targets in the same argument order.
				case 16: 
					answer = this.m60940(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 17: 
					// Label 17: with state = { c, e, g } and arg = f, the result is z160935(c, f,
					// e, g). state[2] is cast to Globals even if the target method does not use
					// it, so that slot must still hold a Globals.
					answer = this.z160935(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 18: 
					answer = this.m60930(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 19: 
					answer = this.z160925(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Labels 20 to 24 are a five-case test run. A pass returns state[0]; a fail
				// returns theEmptyStream.
				case 20: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 21: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 22: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 23: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 24: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Labels 25 to 29 are five method cases: z160969, m60964, z160959, m60954 and
				// z160951, in that order. Each receives the four cast values in the standard
				// order.
				case 25: 
					answer = this.z160969(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 26: 
					answer = this.m60964(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 27: 
					answer = this.z160959(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 28: 
					answer = this.m60954(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 29: 
					// Label 29 ends this method run. As with every method case, its answer is the
					// target's return value as is, with no FALSE check or empty-stream
					// substitution applied here.
					answer = this.z160951(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Labels 30 to 34 are the last five-case test run. From label 39 onward the test
				// runs shrink to four, then three, then two cases.
				case 30: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 31: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 32: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 33: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 34: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Labels 35 to 38 are four method cases, starting with z160995. A state array
				// built for a test label, holding a Flowable in state[0], fails the Compound cast
				// here.
				case 35: 
					answer = this.z160995(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 36: 
					answer = this.m60990(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 37: 
					answer = this.z160985(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 38: 
					answer = this.m60980(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Labels 39 to 42 are the first four-case test run. Their behaviour matches every
				// other test case: pass yields state[0], fail yields theEmptyStream.
				case 39: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 40: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 41: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 42: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Labels 43 to 46 are method cases targeting z161019, m61014, z161009 and m61006.
				// All four use the same state layout of Compound, Environment, Globals.
				case 43: 
					answer = this.z161019(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 44: 
					answer = this.m61014(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 45: 
					answer = this.z161009(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 46: 
					answer = this.m61006(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Labels 47 to 50 are test branches. For example, at label 48 with arg not FALSE
				// and state[0] a stream s, the answer is s, then break leads to return s.
				case 47: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 48: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 49: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 50: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Labels 51 to 53 form a three-case method run: m61040, z161035, m61030. These are
				// fewer than the four of the neighbouring runs, so the labels do not step by a
				// fixed stride.
				case 51: 
					answer = this.m61040(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 52: 
					answer = this.z161035(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 53: 
					answer = this.m61030(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Labels 54 to 57 are a four-case test run. Only state[0] matters, and only when
				// arg is not FALSE.
				case 54: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 55: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 56: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 57: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Labels 58 to 61 dispatch to m61064, z161059, m61054 and z161051. Each needs a
				// Frame in arg; a null arg casts to a null Frame and is passed on as null.
				case 58: 
					answer = this.m61064(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 59: 
					answer = this.z161059(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 60: 
					answer = this.m61054(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 61: 
					answer = this.z161051(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Labels 62 to 65 are test branches. A null arg is not equal to Globals.FALSE
				// under a reference comparison, so it would take the pass path there.
				case 62: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 63: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 64: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 65: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Labels 66 to 68 form a three-case method run: z161085, m61080, z161075.
				case 66: 
					answer = this.z161085(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 67: 
					answer = this.m61080(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 68: 
					answer = this.z161075(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Labels 69 to 72 are the last four-case test run. Each returns theEmptyStream on
				// Globals.FALSE and state[0] otherwise.
				case 69: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 70: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 71: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 72: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Labels 73 to 76 are four method cases: z161109, m61104, z161099, m61096. Label
				// 73 here is unrelated to the method z161109's numbering; labels are matched only
				// by the case values.
				case 73: 
					answer = this.z161109(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 74: 
					answer = this.m61104(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 75: 
					answer = this.z161099(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 76: 
					answer = this.m61096(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Labels 77 to 80 are test cases. Because the fail path returns early, answer is
				// never left as null on these labels unless state[0] itself is null.
				case 77: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 78: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 79: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 80: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Labels 81 to 83 are three method cases: m61130, z161125, m61120.
				case 81: 
					answer = this.m61130(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 82: 
					answer = this.z161125(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 83: 
					answer = this.m61120(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Labels 84 to 86 begin the three-case test runs, which continue through 112 to
				// 114.
				case 84: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 85: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 86: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Labels 87 to 89 go to z161149, m61144 and z161141. Every method label still
				// requires the full three-slot state.
				case 87: 
					answer = this.z161149(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 88: 
					answer = this.m61144(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 89: 
					answer = this.z161141(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Labels 90 to 92 are test branches. With arg not FALSE, label 91 returns
				// state[0]; with arg FALSE it returns theEmptyStream.
				case 90: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 91: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 92: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Labels 93 and 94 are a two-case method run, z161165 then m61160. This is the
				// first method run as short as two.
				case 93: 
					answer = this.z161165(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 94: 
					answer = this.m61160(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Labels 95 to 97 are three test cases of the usual shape.
				case 95: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 96: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 97: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Labels 98 to 100 dispatch to m61184, z161179 and m61176 in that order.
				case 98: 
					answer = this.m61184(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 99: 
					answer = this.z161179(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 100: 
					answer = this.m61176(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Labels 101 to 103 are test branches. Each casts state[0] to Flowable only after
				// arg has passed the FALSE check.
				case 101: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 102: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 103: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Label 104 calls MatchSingleElement with the same four cast arguments as the z
				// and m targets. The switch treats it no differently from them.
				case 104: 
					answer = this.MatchSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Label 105 calls ProcessPairSequence, again as Compound, Frame, Environment,
				// Globals. Its return value becomes the answer.
				case 105: 
					answer = this.ProcessPairSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Labels 106 to 108 are test branches that follow the two named method cases.
				case 106: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 107: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 108: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Labels 109 to 111 dispatch to z161219, m61214 and z161211. This is the last
				// three-case method run.
				case 109: 
					answer = this.z161219(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 110: 
					answer = this.m61214(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 111: 
					answer = this.z161211(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Labels 112 to 114 are the final three-case test run. After it, every remaining
				// test run has two cases.
				case 112: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 113: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 114: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Labels 115 and 116 are a two-case method run: z161235, m61230.
				case 115: 
					answer = this.z161235(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 116: 
					answer = this.m61230(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Labels 117 and 118 are the first two-case test run.
				case 117: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 118: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Labels 119 and 120 dispatch to z161249 and m61246.
				case 119: 
					answer = this.z161249(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 120: 
					answer = this.m61246(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Labels 121 and 122 are test branches. Fail returns theEmptyStream; pass returns
				// state[0].
				case 121: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 122: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Label 123 is the only single-case method run after label 0. It sits between two
				// test runs, so the state layout flips at labels 123 and 124.
				case 123: 
					answer = this.m61260(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Labels 124 and 125 are test branches and read only state[0].
				case 124: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 125: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Labels 126 and 127 go to m61274 and z161271 with the standard four arguments.
				case 126: 
					answer = this.m61274(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				case 127: 
					answer = this.z161271(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Labels 128 and 129 are the last test branches. Labels 130 and 131 after them are
				// method cases.
				case 128: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 129: 
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						answer = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Label 130 calls z161285. Worked trace: with state = { c, e, g } and arg = f, it
				// returns z161285(c, f, e, g).
				case 130: 
					answer = this.z161285(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				// Label 131 is the highest label handled. It calls m61296, and any larger label
				// falls out of the switch with answer still null.
				case 131: 
					answer = this.m61296(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
			}
			// This return is reached by every method case, by a test case that passed, and by an
			// unmatched label. In the last case the value is null; a failed test never gets here
			// because it has already returned the empty stream.
			return answer;
		}
	}
}
