/*
 * Implements a rule-based closure that matches its call arguments against one expression shape and
 * rewrites it. apply binds the arguments under pattern m5224 and hands the resulting environment
 * to applyRules, which reads the bound expression back. The expression is matched as a compound
 * headed by functor m5244 whose first argument is a compound headed by m5258 with exactly two
 * arguments, followed by exactly four more arguments. matchTarget runs first, and its frames feed
 * bindEventArguments through a flatmap continuation that comes back in through call with label 0.
 * On a match, applyCreateEventRule runs a fixed series of calls and builds the returned expression
 * from the six bound values.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using SexpConstants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Closure atom that holds the environment it was built in and uses it to bind incoming
	/// arguments.
	/// </summary>
	public class com_ms_win32_Kernel32_CreateEvent:ClosureAtom
	{
		/// <summary>
		/// The env given here becomes this.env, which apply uses as the parent scope when binding
		/// call arguments.
		/// </summary>
		public com_ms_win32_Kernel32_CreateEvent(Environment env):base(env)
		{
		}
		/// <summary>
		/// The exp argument is not read; only args and globals take part in the match.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment __env;
			// mmpat matches args against pattern m5224 inside this.env, and the result is used as
			// an Environment where m5224 is bound.
			__env = (Environment) MUtils.mmpat(SexpConstants.xxxx.m5224, args, this.env);
			return this.applyRules(__env, globals);
		}
		/// <summary>
		/// Tries the specific rule first, then the catch-all, and returns FALSE only if both give
		/// the empty stream.
		/// </summary>
		public Flowable applyRules(Environment env, Globals globals)
		{
			// The value bound to m5224 is a list, and its head is the expression that gets
			// matched.
			Sexp pattern = (Sexp) env.lookupVariable(SexpConstants.xxxx.m5224).getHead();
			Flowable matchResult;
			// Matching starts from the empty frame, and each successful step adds bindings to it.
			Frame cframe = PairFrame.nil;
			// Only the first frame of the match stream is adjoined, so further solutions are not
			// examined.
			if ((matchResult = this.matchCreateEvent(pattern, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchResult.getHead());
				return this.applyCreateEventRule(env, globals);
			}
			else if ((matchResult = this.matchAny(pattern, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The catch-all takes the frame from matchAny, and the rule then returns the empty
				// compound instead of a rewrite.
				env = env.adjoin((Frame) matchResult.getHead());
				return Compound.nil;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Accepts any expression and returns the incoming frame unchanged, with no bindings added.
		/// </summary>
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Expects env to hold the six bindings made by bindTargetArguments and bindEventArguments,
		/// along with the functions it looks up by name.
		/// </summary>
		public Flowable applyCreateEventRule(Environment env, Globals globals)
		{
			// Each of these forty-one lines calls the function bound to z15229 with a one-element
			// argument list, built by crossing one looked-up value with Compound.consFunc onto
			// Compound.nil. The returned stream is forced and then dropped, so only the call's
			// effects matter here, and the calls run in this fixed order.
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.m7324).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.z17325).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.m7326).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.z17327).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.m7328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.z17329).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.m7330).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.z16437).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.z17331).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.m7332).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.z17333).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.m7334).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.z17335).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.m7336).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.z17337).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.m7338).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.z17339).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.m7340).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.z17341).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.m7342).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.z17343).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.m7344).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.z17345).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.m7346).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.z17347).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.m7348).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.z17349).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.m7350).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.z17351).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.m7352).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.z17353).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.m7354).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.z17355).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.m7356).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.z17357).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.m7358).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.z17359).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.m7360).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.z17361).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.m7362).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SexpConstants.xxxx.z15229).apply(env.lookupVariable(SexpConstants.xxxx.z17363).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Calls z17377 on the first target argument bound at z15255, after all the z15229
			// calls have run.
			env.lookupVariable(SexpConstants.xxxx.z17377).apply(env.lookupVariable(SexpConstants.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Returns z15247 applied to a two-element list. The first element is z15231 applied to
			// (m5232 of the result of z15233 called with no arguments) and the constant m7860. The
			// second element is m5248 applied to a four-element list, where each entry is m5260
			// applied to one of z15391, m5392, z15483 and z17529, in that order.
			return env.lookupVariable(SexpConstants.xxxx.z15247).apply(env.lookupVariable(SexpConstants.xxxx.z15231).apply(env.lookupVariable(SexpConstants.xxxx.m5232).apply(env.lookupVariable(SexpConstants.xxxx.z15233).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, SexpConstants.xxxxx.m7860.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SexpConstants.xxxx.m5248).apply(env.lookupVariable(SexpConstants.xxxx.m5260).apply(env.lookupVariable(SexpConstants.xxxx.z15391).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SexpConstants.xxxx.m5260).apply(env.lookupVariable(SexpConstants.xxxx.m5392).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SexpConstants.xxxx.m5260).apply(env.lookupVariable(SexpConstants.xxxx.z15483).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SexpConstants.xxxx.m5260).apply(env.lookupVariable(SexpConstants.xxxx.z17529).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Succeeds only when exp is headed by functor m5244, and returns the empty stream
		/// otherwise.
		/// </summary>
		public Flowable matchCreateEvent(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result is treated as a Compound, and its cdr holds the arguments that
			// follow the functor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SexpConstants.xxxx.m5244)) != null)
			{
				return this.matchCreateEventArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first argument as the target, then matches the remaining arguments once for
		/// every frame the target match yields.
		/// </summary>
		public Flowable matchCreateEventArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list has no target, so there is no match.
			if (exp != Compound.nil)
			{
				Flowable targetFrames = this.matchTarget(exp.car, cframe, env, globals);
				com_ms_win32_Kernel32_CreateEvent self = this;
				int label = (int) 0;
				// The rest of the arguments, env and globals are packed in this order because call
				// reads them back by index for label 0.
				object[] state = new object[3];
				state[(int) 0] = exp.cdr;
				state[(int) 1] = env;
				state[(int) 2] = globals;
				// flatmap passes each target frame to the continuation. Label 0 picks the
				// bindEventArguments branch in call, with that frame as its argument.
				return targetFrames.flatmap(new GenericInternalFunction(self, label, state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs exactly four remaining arguments and binds them in order. For example, (a b c d)
		/// gives z15391=a, m5392=b, z15483=c and z17529=d, while a list of three or five returns
		/// the empty stream.
		/// </summary>
		public Flowable bindEventArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == (int) 4)
			{
				// Each addBinding result is assigned back to cframe, so the bindings pile up
				// across the four steps and the frame returned holds all of them.
				cframe = cframe.addBinding(new Binding(SexpConstants.xxxx.z15391, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SexpConstants.xxxx.m5392, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SexpConstants.xxxx.z15483, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SexpConstants.xxxx.z17529, (Flowable) exp.car));
				exp = exp.cdr;
				// The extended frame is returned directly as a single solution.
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The target must be a compound headed by functor m5258, and any other expression gives
		/// the empty stream.
		/// </summary>
		public Flowable matchTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SexpConstants.xxxx.m5258)) != null)
			{
				return this.bindTargetArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs exactly two arguments. For example, (m5258 p q) binds z15255=p and z15241=q on top
		/// of the incoming frame.
		/// </summary>
		public Flowable bindTargetArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == (int) 2)
			{
				cframe = cframe.addBinding(new Binding(SexpConstants.xxxx.z15255, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SexpConstants.xxxx.z15241, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Dispatches the continuation selected by label. Case 0 casts the state slots back to the
		/// rest of the arguments, the environment and the globals, and treats arg as the target
		/// frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case (int) 0:
					result = this.bindEventArguments((Compound) ((object[]) state)[(int) 0], (Frame) arg, (Environment) ((object[]) state)[(int) 1], (Globals) ((object[]) state)[(int) 2]);
					break;
			}
			// Any label other than 0 leaves result as null.
			return result;
		}
	}
}
