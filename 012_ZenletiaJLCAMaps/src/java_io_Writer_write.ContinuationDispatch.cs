using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using kPrologConstants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// This class is the closure of the java.io.Writer.write's pattern of patterns.
	/// </summary>
	public partial class java_io_Writer_write : ClosureAtom
	{
		/// <summary>
		/// This method implements the java.io.Writer.write's choice points and matching
		/// functor removal logic.
		/// </summary>
		/// <param name="exp">The expression belonging to the pattern to process</param>
		/// <param name="cframe">The current cframe for accumulating thread bindings</param>
		/// <param name="env">The current langauge environment in use</param>
		/// <param name="globals">A wrapping object of global data specific to the execution of Kablok</param>
		/// <returns>Null if the match failed, else a list of cframe solutions.</returns>
		public Flowable z128851(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The write pattern applies only when the expression's functor is z126745. Any other
			// functor yields the empty stream, which callers treat as no match. On a match, only
			// the argument list (the cdr) goes on to m28850.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, kPrologConstants.z126745)) != null)
				return m28850(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;

		}
	
		/// <summary>
		/// This method implements the java.io.Writer.write's pattern's logic.
		/// </summary>
		/// <param name="exp">The expression belonging to the pattern to process</param>
		/// <param name="cframe">The current cframe for accumulating thread bindings</param>
		/// <param name="env">The current langauge environment in use</param>
		/// <param name="globals">A wrapping object of global data specific to the execution of Kablok</param>
		/// <returns>Null if the match failed, else a list of cframe solutions.</returns>
		public Flowable m28850(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are accepted. Shorter or longer argument lists fall through to
			// the empty stream, so an overload with another arity needs its own pattern.
			if(exp.Length() == 2)
			{
				// Bindings follow argument order. The first argument is bound to z126741 and the
				// second to m26742, so swapping these two lines would swap the bound values.
				cframe = cframe.addBinding(new Binding(kPrologConstants.z126741, (Flowable)exp.car));
				// Advance to the second argument before binding it. The car read on the next line
				// depends on this step.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(kPrologConstants.m26742,(Flowable)exp.car));
				exp = exp.cdr;
				// The extended frame is itself returned as the single solution. No stream is built
				// around it.
				return cframe;
			}
			else
				return KStream.theEmptyStream;

		}
	
		/// <summary>
		/// This method implements the dispatch mechanism to the java.io.Writer.write's
		/// functions.
		/// </summary>
		/// <param name="label">A unique label for the site of computational resume</param>
		/// <param name="state">The execution state in use</param>
		/// <param name="arg">The functor to pattern match and decide whether to resume</param>
		/// <returns>The result of a match otherwise the empty stream</returns>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			// solutions stays null when the label matches no case. So a label outside 0 to 30
			// makes this method return null, not the empty stream.
			Flowable solutions = null;
			// resume with the next choice point
			switch (label)
			{
				// resume point for rule [0]
				case 0: 
					// inlined leaf
					if(arg != (Sexp)Globals.FALSE)
					{
						// gain the cframe and process the next alternative
						solutions = (Flowable)state[0];
					}
						// else just take the next alternative and continue processing without [var > false]
					else
						return KStream.theEmptyStream;

                    // Every inlined leaf case follows the same rule. Any arg other than FALSE
                    // resumes with the frame saved in state[0], and FALSE cuts this alternative to
                    // the empty stream.
                    break;
				// resume point for rule [1]
				case 1: 
					// inlined leaf
					if(arg != (Sexp)Globals.FALSE)
					{
						// gain the cframe and process the next alternative
						solutions = (Flowable)state[0];
					}
						// else just take the next alternative and continue processing without [var > false]
					else
						return KStream.theEmptyStream;

                    break;
				// resume point for rule [2]
				case 2: 
					// inlined leaf
					if(arg != (Sexp)Globals.FALSE)
					{
						// gain the cframe and process the next alternative
						solutions = (Flowable)state[0];
					}
						// else just take the next alternative and continue processing without [var > false]
					else
						return KStream.theEmptyStream;

                    break;
				// resume point for rule [3]
				case 3: 
					// is it the last conjunct
					solutions = z128857((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					// Every last-conjunct case expects state packed as Compound, Environment,
					// Globals at indices 0, 1 and 2. Here arg is the frame produced by the earlier
					// conjunct, so the casts must stay in this order.
					break;

				// resume point for rule [4]
				case 4: 
					// is it the last conjunct
					solutions = m28852((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;

				// resume point for rule [5]
				case 5: 
					// is it the last conjunct
					solutions = z128849((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;

				// resume point for rule [6]
				case 6: 
					// inlined leaf
					if(arg != (Sexp)Globals.FALSE)
					{
						// gain the cframe and process the next alternative
						solutions = (Flowable)state[0];
					}
						// else just take the next alternative and continue processing without [var > false]
					else
						return KStream.theEmptyStream;

                    break;
				// resume point for rule [7]
				case 7: 
					// inlined leaf
					if(arg != (Sexp)Globals.FALSE)
					{
						// gain the cframe and process the next alternative
						solutions = (Flowable)state[0];
					}
						// else just take the next alternative and continue processing without [var > false]
					else
						return KStream.theEmptyStream;

                    break;
				// resume point for rule [8]
				case 8: 
					// inlined leaf
					if(arg != (Sexp)Globals.FALSE)
					{
						// gain the cframe and process the next alternative
						solutions = (Flowable)state[0];
					}
						// else just take the next alternative and continue processing without [var > false]
					else
						return KStream.theEmptyStream;

                    break;
				// resume point for rule [9]
				case 9: 
					// is it the last conjunct
					solutions = z128873((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;

				// resume point for rule [10]
				case 10: 
					// is it the last conjunct
					solutions = m28868((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;

				// resume point for rule [11]
				case 11: 
					// inlined leaf
					if(arg != (Sexp)Globals.FALSE)
					{
						// gain the cframe and process the next alternative
						solutions = (Flowable)state[0];
					}
						// else just take the next alternative and continue processing without [var > false]
					else
						return KStream.theEmptyStream;

                    break;
				// resume point for rule [12]
				case 12: 
					// inlined leaf
					if(arg != (Sexp)Globals.FALSE)
					{
						// gain the cframe and process the next alternative
						solutions = (Flowable)state[0];
					}
						// else just take the next alternative and continue processing without [var > false]
					else
						return KStream.theEmptyStream;

                    break;
				// resume point for rule [13]
				case 13: 
					// inlined leaf
					if(arg != (Sexp)Globals.FALSE)
					{
						// gain the cframe and process the next alternative
						solutions = (Flowable)state[0];
					}
						// else just take the next alternative and continue processing without [var > false]
					else
						return KStream.theEmptyStream;

                    break;
				// resume point for rule [14]
				case 14: 
					// is it the last conjunct
					solutions = m28892((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;

				// resume point for rule [15]
				case 15: 
					// is it the last conjunct
					solutions = z128887((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;

				// resume point for rule [16]
				case 16: 
					// is it the last conjunct
					solutions = m28884((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;

				// resume point for rule [17]
				case 17: 
					// inlined leaf
					if(arg != (Sexp)Globals.FALSE)
					{
						// gain the cframe and process the next alternative
						solutions = (Flowable)state[0];
					}
						// else just take the next alternative and continue processing without [var > false]
					else
						return KStream.theEmptyStream;

                    break;
				// resume point for rule [18]
				case 18: 
					// inlined leaf
					if(arg != (Sexp)Globals.FALSE)
					{
						// gain the cframe and process the next alternative
						solutions = (Flowable)state[0];
					}
						// else just take the next alternative and continue processing without [var > false]
					else
						return KStream.theEmptyStream;

                    break;
				// resume point for rule [19]
				case 19: 
					// inlined leaf
					if(arg != (Sexp)Globals.FALSE)
					{
						// gain the cframe and process the next alternative
						solutions = (Flowable)state[0];
					}
						// else just take the next alternative and continue processing without [var > false]
					else
						return KStream.theEmptyStream;

                    break;
				// resume point for rule [20]
				case 20: 
					// is it the last conjunct
					solutions = m28908((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;

				// resume point for rule [21]
				case 21: 
					// is it the last conjunct
					solutions = z128903((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;

				// resume point for rule [22]
				case 22: 
					// inlined leaf
					if(arg != (Sexp)Globals.FALSE)
					{
						// gain the cframe and process the next alternative
						solutions = (Flowable)state[0];
					}
						// else just take the next alternative and continue processing without [var > false]
					else
						return KStream.theEmptyStream;

                    break;
				// resume point for rule [23]
				case 23: 
					// is it the last conjunct
					solutions = z128919((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;

				// resume point for rule [24]
				case 24: 
					// inlined leaf
					if(arg != (Sexp)Globals.FALSE)
					{
						// gain the cframe and process the next alternative
						solutions = (Flowable)state[0];
					}
						// else just take the next alternative and continue processing without [var > false]
					else
						return KStream.theEmptyStream;

                    break;
				// resume point for rule [25]
				case 25: 
					// inlined leaf
					if(arg != (Sexp)Globals.FALSE)
					{
						// gain the cframe and process the next alternative
						solutions = (Flowable)state[0];
					}
						// else just take the next alternative and continue processing without [var > false]
					else
						return KStream.theEmptyStream;

                    break;
				// resume point for rule [26]
				case 26: 
					// is it the last conjunct
					solutions = m28934((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;

				// resume point for rule [27]
				case 27: 
					// inlined leaf
					if(arg != (Sexp)Globals.FALSE)
					{
						// gain the cframe and process the next alternative
						solutions = (Flowable)state[0];
					}
						// else just take the next alternative and continue processing without [var > false]
					else
						return KStream.theEmptyStream;

                    break;
				// resume point for rule [28]
				case 28: 
					// inlined leaf
					if(arg != (Sexp)Globals.FALSE)
					{
						// gain the cframe and process the next alternative
						solutions = (Flowable)state[0];
					}
						// else just take the next alternative and continue processing without [var > false]
					else
						return KStream.theEmptyStream;

                    break;
				// resume point for rule [29]
				case 29: 
					// is it the last conjunct
					solutions = z128949((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;

				// resume point for rule [30]
				case 30: 
					// inlined leaf
					if(arg != (Sexp)Globals.FALSE)
					{
						// gain the cframe and process the next alternative
						solutions = (Flowable)state[0];
					}
						// else just take the next alternative and continue processing without [var > false]
					else
						return KStream.theEmptyStream;

                    break;
			}
			// Inlined leaf and last-conjunct cases both end here. Only the FALSE branches return
			// early.
			return solutions;
		}
	}
}
