/*
 * Rewrites one call form into a new expression by trying seven ordered pattern rules against it.
 * apply binds the incoming arguments with MUtils.mmpat, and rewrite reads the bound value m20458
 * and tries matchRule1 through matchRule7 in turn. For the first rule that yields a frame, rewrite
 * adjoins that frame's bindings to the environment and builds the replacement by looking up and
 * applying functions from it. Each rule checks a functor, binds positional arguments into a Frame
 * and, for rules 3 to 6, filters the frame through a guard expression. Where a head match or a
 * guard produces a stream, flatmap with a GenericInternalFunction hands each element to call,
 * which routes it by an integer label to the step that continues the match.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.JLCA.Maps
{
 /// <summary>
 /// Closure atom holding the rule set; it declares no fields, and every matching step passes the
 /// frame, environment and globals explicitly, so no match state is kept on the instance between
 /// calls.
 /// </summary>
 public  class java_io_ObjectOutputStream_write:ClosureAtom 
{
	
	/// <summary>
	/// Entry point when the closure is applied: args are matched against the pattern named m20458
	/// using env, which this class does not declare and so comes from the ClosureAtom base that the
	/// constructor initialises.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Environment bound = null;
		// mmpat returns an Environment in which m20458 must be bound, because rewrite looks that
		// name up straight away and takes its head.
		bound = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, args, env);
		// Whatever rewrite produces, including Globals.FALSE, is returned as is.
		return this.rewrite(bound, globals);
	}
	
	/// <summary>
	/// Continuation dispatcher for every flatmap in this class: each GenericInternalFunction built
	/// here carries this instance, a label and a captured array, and the cases cast state exactly
	/// as the matching flatmap site fills that array. Labels 0, 2 and 5 resume argument matching
	/// with a frame produced by a head match; labels 1, 3, 4 and 6 filter guard results. A new
	/// flatmap site needs a case whose label matches the one it passes.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_in = null;
		switch (label)
		{
			
			// Label 0 comes from matchRule1Args: state holds the remaining arguments, env and
			// globals, and arg is a frame with the head bindings, so the three trailing arguments
			// are bound on top of it.
			case 0: 
				result_in = this.bindRule1Tail((Compound) (state[0]), (Frame) (arg), (Environment) (state[1]), (Globals) (state[2]));
				break;
			
			// Label 1 comes from guardRule3 when its test gave several results: each non-FALSE
			// result yields the captured frame, and a FALSE result contributes the empty stream,
			// dropping that branch.
			case 1: 
				if (arg != (Sexp) Globals.FALSE)
					result_in = (Flowable) (state[0]);
				else
					return KStream.theEmptyStream;
				break;
			
			// Label 2 comes from matchRule3Args and continues with the single trailing argument,
			// which matchRule3Tail binds and then guards.
			case 2: 
				result_in = this.matchRule3Tail((Compound) (state[0]), (Frame) (arg), (Environment) (state[1]), (Globals) (state[2]));
				break;
			
			// Label 3 is guardRule4's filter, the same logic as label 1.
			case 3: 
				if (arg != (Sexp) Globals.FALSE)
					result_in = (Flowable) (state[0]);
				else
					return KStream.theEmptyStream;
				break;
			
			// Label 4 is guardRule5's filter; label numbers follow flatmap sites, not rule
			// numbers.
			case 4: 
				if (arg != (Sexp) Globals.FALSE)
					result_in = (Flowable) (state[0]);
				else
					return KStream.theEmptyStream;
				break;
			
			// Label 5 comes from matchRule5Args and continues like label 2, but through
			// matchRule5Tail and its own guard.
			case 5: 
				result_in = this.matchRule5Tail((Compound) (state[0]), (Frame) (arg), (Environment) (state[1]), (Globals) (state[2]));
				break;
			
			// Label 6 is guardRule6's filter.
			case 6: 
				if (arg != (Sexp) Globals.FALSE)
					result_in = (Flowable) (state[0]);
				else
					return KStream.theEmptyStream;
				break;
			}
		// A label with no case falls through with result_in still null.
		return result_in;
	}

	/// <summary>
	/// Passes env to ClosureAtom; apply later matches against that base environment.
	/// </summary>
	public java_io_ObjectOutputStream_write(Environment env):base(env)
	 {
	}
	/// <summary>
	/// Tries the rules in order and returns the first rewrite. Order matters where forms overlap:
	/// rules 3 and 5 accept the same shape and differ only in their guards, as do rules 4 and 6, so
	/// when both guards pass the lower-numbered rule wins.
	/// </summary>
	public Flowable rewrite(Environment env, Globals globals)
	{
		// Only the head of the value bound to m20458 is matched by the rules below.
		Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
		Flowable _aux = null;
		// Empty starting frame for rules 1 to 6; each rule collects bindings by reassigning its
		// cframe to what addBinding returns.
		Frame stack = PairFrame.nil;
		// A rule fails by returning KStream.theEmptyStream itself; any other result is a frame, or
		// a stream of frames from flatmap, whose first element is taken.
		if ((_aux = this.matchRule1(head, stack, env, globals)) != KStream.theEmptyStream)
		{
			// Only the first matching frame is used; the cast goes through object because getHead
			// is typed as Sexp.
			env = env.adjoin((Frame) (object) (_aux.getHead()));
			// Rule 1 result: m20526 applied to a two-element list. The first element is m20490
			// applied to (m20488 of m20470, then the constant m13296). The second is m20528
			// applied to a list of m20488 applied to each of z120521, m20522 and z120627, in that
			// order. Lists are built with cross and Compound.consFunc, each ending in
			// Compound.nil.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20526).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20490).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m13296).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20528).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120521).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20522).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120627).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		else if ((_aux = this.matchRule2(head, stack, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) (object) (_aux.getHead()));
			// Rule 2 result: z120789 applied to Globals.FALSE, m20790 of three zero-argument calls
			// (z120791, m20834, m20792), the constant m13296, a z120793 list with one z120835
			// entry per bound argument, and m20462 of the constant z151. Each entry pairs m20836()
			// with z120837 over MUtils.theexecuting of a one-element m20838 compound and the
			// argument. The z120521 entry then adds z120839 of m20462(m20750) and m984, while the
			// m20522 and z120627 entries add m20494().
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120789).apply(((Sexp) Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20790).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120791).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20834).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20792).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m13296).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120793).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120835).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20836).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120837).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20838, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120521)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120839).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m20750).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m984).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120835).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20836).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120837).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20838, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20522)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20494).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120835).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20836).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120837).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20838, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120627)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20494).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z151).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
		}
		else if ((_aux = this.matchRule3(head, stack, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) (object) (_aux.getHead()));
			// Rule 3 result has the same shape as rule 1's, with the single guarded argument
			// z120529 standing in for the three arguments inside the m20528 list.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20526).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20490).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m13296).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20528).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		else if ((_aux = this.matchRule4(head, stack, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) (object) (_aux.getHead()));
			// Rule 4 result follows rule 2's with a single z120835 entry for z120529, and that
			// entry ends with m20494().
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120789).apply(((Sexp) Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20790).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120791).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20834).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20792).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m13296).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120793).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120835).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20836).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120837).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20838, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20494).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z151).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
		}
		else if ((_aux = this.matchRule5(head, stack, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) (object) (_aux.getHead()));
			// Identical to rule 3's result, so for this shape rules 3 and 5 build the same
			// expression and differ only in which guard admits the argument.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20526).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20490).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m13296).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20528).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		else if ((_aux = this.matchRule6(head, stack, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) (object) (_aux.getHead()));
			// Like rule 4's result, but the single z120529 entry ends with z120839 of
			// m20462(m20750) and m984, the ending rule 2 gives its first argument.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120789).apply(((Sexp) Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20790).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120791).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20834).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20792).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m13296).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120793).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120835).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20836).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120837).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20838, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120839).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m20750).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m984).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20462).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z151).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
		}
		else if ((_aux = this.matchRule7(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) (object) (_aux.getHead()));
			return Compound.nil;
		}
		else
			return Globals.FALSE;
	}
	
	/// <summary>
	/// No test on expr; the incoming frame is returned unchanged.
	/// </summary>
	public Flowable matchRule7(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
        return cframe;
	}
	
	/// <summary>
	/// Rule 6 matches a z120497 form; the non-null result of the functor check is used as a
	/// Compound whose cdr is the argument list.
	/// </summary>
	public Flowable matchRule6(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null)
			return this.matchRule6Args(((Compound) exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Requires exactly one argument: (x) passes, while () and (x y) fail.
	/// </summary>
	public Flowable matchRule6Args(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil && exp.cdr == Compound.nil)
			return this.guardRule6(this.bindRule6Arg(exp.car, cframe, env, globals), env, globals);
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Runs the guard on a bound frame and turns its answer into a stream of frames; an empty match
	/// result yields the empty stream, and the test runs in env extended with the frame so it can
	/// read z120529.
	/// </summary>
	public Flowable guardRule6(Flowable matchresult, Environment env, Globals globals)
	{
		if (matchresult == KStream.theEmptyStream)
			return KStream.theEmptyStream;
		Flowable state = null;
		state = this.testRule6(env.adjoin((Frame) (object) matchresult), globals);
		// An empty test result rejects the match; a single result is compared directly with
		// Globals.FALSE and keeps matchresult unless it is FALSE; any other result is a stream
		// handled element by element below.
		if (state == KStream.theEmptyStream)
			state = KStream.theEmptyStream;
		else if (state.isSingletonStream())
			if (state != Globals.FALSE)
				state = matchresult;
			else
				state = KStream.theEmptyStream;
		else
		{
			// For a multi-valued test, call label 6 yields matchresult once per non-FALSE element,
			// so the same frame can appear several times; rewrite uses only the first.
			Flowable results = state;
			java_io_ObjectOutputStream_write owner = this;
			int label = 6;
			System.Object[] captured = new System.Object[]{matchresult};
			state = results.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, label, captured));
		}
		return state;
	}
	
	/// <summary>
	/// Guard for rule 6, identical to rule 5's: m20966 applied to z120529 and m22188 of (z122189(),
	/// constant m984).
	/// </summary>
	public Flowable testRule6(Environment env, Globals globals)
	{
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m22188).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z122189).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m984).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
	/// <summary>
	/// Binds the one argument to z120529 unconditionally; any check on it happens in the guard.
	/// </summary>
	public Flowable bindRule6Arg(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, (Flowable) exp));
		return cframe;
	}
	
	/// <summary>
	/// Rule 5 shares rule 3's form: a z120477 call whose first argument is an m20474 head form,
	/// followed by exactly one more argument.
	/// </summary>
	public Flowable matchRule5(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null)
			return this.matchRule5Args(((Compound) exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Matches the head first; heads is a frame or KStream.theEmptyStream, and flatmap resumes
	/// through call label 5 for each head frame.
	/// </summary>
	public Flowable matchRule5Args(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			Flowable heads = this.matchRule5Head(exp.car, cframe, env, globals);
			java_io_ObjectOutputStream_write owner = this;
			int label = 5;
			// The rest of the arguments, env and globals travel to call as state[0], state[1] and
			// state[2], in this order.
			System.Object[] captured = new System.Object[]{exp.cdr, env, globals};
			return heads.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, label, captured));
		}
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Called per head frame: binds the single trailing argument onto that frame and guards it;
	/// zero, two or more trailing arguments fail.
	/// </summary>
	public Flowable matchRule5Tail(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil && exp.cdr == Compound.nil)
			return this.guardRule5(this.bindRule5Tail(exp.car, cframe, env, globals), env, globals);
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Same guard logic as guardRule6, differing only in the test it runs and its filter label, 4.
	/// </summary>
	public Flowable guardRule5(Flowable matchresult, Environment env, Globals globals)
	{
		if (matchresult == KStream.theEmptyStream)
			return KStream.theEmptyStream;
		Flowable state = null;
		state = this.testRule5(env.adjoin((Frame) (object) matchresult), globals);
		if (state == KStream.theEmptyStream)
			state = KStream.theEmptyStream;
		else if (state.isSingletonStream())
			if (state != Globals.FALSE)
				state = matchresult;
			else
				state = KStream.theEmptyStream;
		else
		{
			Flowable results = state;
			java_io_ObjectOutputStream_write owner = this;
			int label = 4;
			System.Object[] captured = new System.Object[]{matchresult};
			state = results.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, label, captured));
		}
		return state;
	}
	
	/// <summary>
	/// Same expression as testRule6.
	/// </summary>
	public Flowable testRule5(Environment env, Globals globals)
	{
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m22188).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z122189).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m984).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
	/// <summary>
	/// Adds z120529 to the frame that already holds the head bindings m20470 and z120471.
	/// </summary>
	public Flowable bindRule5Tail(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, (Flowable) exp));
		return cframe;
	}
	
	/// <summary>
	/// The head must itself be an m20474 form; its arguments go to bindRule5Head.
	/// </summary>
	public Flowable matchRule5Head(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null)
			return this.bindRule5Head(((Compound) exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Needs exactly two head arguments: for a head with arguments (p q), m20470 is bound to p and
	/// z120471 to q; with one or three arguments the rule fails.
	/// </summary>
	public Flowable bindRule5Head(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Rule 4 accepts the same one-argument z120497 form as rule 6 but is tried first, so its guard
	/// takes precedence.
	/// </summary>
	public Flowable matchRule4(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null)
			return this.matchRule4Args(((Compound) exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Exactly one argument, bound to z120529 and then guarded.
	/// </summary>
	public Flowable matchRule4Args(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil && exp.cdr == Compound.nil)
			return this.guardRule4(this.bindRule4Arg(exp.car, cframe, env, globals), env, globals);
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Guard logic as in guardRule6, using testRule4 and filter label 3.
	/// </summary>
	public Flowable guardRule4(Flowable matchresult, Environment env, Globals globals)
	{
		if (matchresult == KStream.theEmptyStream)
			return KStream.theEmptyStream;
		Flowable state = null;
		state = this.testRule4(env.adjoin((Frame) (object) matchresult), globals);
		if (state == KStream.theEmptyStream)
			state = KStream.theEmptyStream;
		else if (state.isSingletonStream())
			if (state != Globals.FALSE)
				state = matchresult;
			else
				state = KStream.theEmptyStream;
		else
		{
			Flowable results = state;
			java_io_ObjectOutputStream_write owner = this;
			int label = 3;
			System.Object[] captured = new System.Object[]{matchresult};
			state = results.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, label, captured));
		}
		return state;
	}
	
	/// <summary>
	/// Guard for rule 4, identical to rule 3's: m20966 applied to z120529 and z120967(); only this
	/// second element separates it from the rule 5 and 6 guards.
	/// </summary>
	public Flowable testRule4(Environment env, Globals globals)
	{
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120967).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
	/// <summary>
	/// Unconditional binding of the sole argument; failure can only come from the guard.
	/// </summary>
	public Flowable bindRule4Arg(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, (Flowable) exp));
		return cframe;
	}
	
	/// <summary>
	/// Rule 3 matches the z120477 head-form shape with one trailing argument; its guard, testRule3,
	/// is the same expression as testRule4.
	/// </summary>
	public Flowable matchRule3(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null)
			return this.matchRule3Args(((Compound) exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Same as matchRule5Args but continues through label 2 into matchRule3Tail.
	/// </summary>
	public Flowable matchRule3Args(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			Flowable heads = this.matchRule3Head(exp.car, cframe, env, globals);
			java_io_ObjectOutputStream_write owner = this;
			int label = 2;
			System.Object[] captured = new System.Object[]{exp.cdr, env, globals};
			return heads.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, label, captured));
		}
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Exactly one trailing argument after the head; binds it and passes the frame to guardRule3.
	/// </summary>
	public Flowable matchRule3Tail(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil && exp.cdr == Compound.nil)
			return this.guardRule3(this.bindRule3Tail(exp.car, cframe, env, globals), env, globals);
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Guard logic as in guardRule6, using testRule3 and filter label 1.
	/// </summary>
	public Flowable guardRule3(Flowable matchresult, Environment env, Globals globals)
	{
		if (matchresult == KStream.theEmptyStream)
			return KStream.theEmptyStream;
		Flowable state = null;
		state = this.testRule3(env.adjoin((Frame) (object) matchresult), globals);
		if (state == KStream.theEmptyStream)
			state = KStream.theEmptyStream;
		else if (state.isSingletonStream())
			if (state != Globals.FALSE)
				state = matchresult;
			else
				state = KStream.theEmptyStream;
		else
		{
			Flowable results = state;
			java_io_ObjectOutputStream_write owner = this;
			int label = 1;
			System.Object[] captured = new System.Object[]{matchresult};
			state = results.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, label, captured));
		}
		return state;
	}
	
	public Flowable testRule3(Environment env, Globals globals)
	{
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120967).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
	/// <summary>
	/// Binds z120529 on top of the head frame.
	/// </summary>
	public Flowable bindRule3Tail(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, (Flowable) exp));
		return cframe;
	}
	
	/// <summary>
	/// Head check for rule 3; as in rule 5, the head must be an m20474 form.
	/// </summary>
	public Flowable matchRule3Head(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null)
			return this.bindRule3Head(((Compound) exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Same two-argument binding as bindRule5Head; a head with any other number of arguments fails
	/// the match.
	/// </summary>
	public Flowable bindRule3Head(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Rule 2 has no guard: a z120497 form with exactly three arguments binds them and succeeds
	/// directly.
	/// </summary>
	public Flowable matchRule2(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null)
			return this.bindRule2Args(((Compound) exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Example: arguments (a b c) bind z120521 to a, m20522 to b and z120627 to c; (a b) or (a b c
	/// d) fail here and also in rules 4 and 6, which need exactly one.
	/// </summary>
	public Flowable bindRule2Args(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp.Length() == 3)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120521, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20522, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120627, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Rule 1 matches a z120477 form whose first argument is an m20474 head form, followed by
	/// exactly three more arguments; it has no guard.
	/// </summary>
	public Flowable matchRule1(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null)
			return this.matchRule1Args(((Compound) exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Head first, then flatmap through call label 0 into bindRule1Tail for each head frame.
	/// </summary>
	public Flowable matchRule1Args(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			Flowable heads = this.matchRule1Head(exp.car, cframe, env, globals);
			java_io_ObjectOutputStream_write owner = this;
			int label = 0;
			System.Object[] captured = new System.Object[]{exp.cdr, env, globals};
			return heads.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, label, captured));
		}
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Called with the arguments after the head: (a b c) binds z120521, m20522 and z120627 in that
	/// order onto the head frame; any other count fails, which leaves the one-argument case to
	/// rules 3 and 5.
	/// </summary>
	public Flowable bindRule1Tail(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp.Length() == 3)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120521, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20522, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120627, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// The head must be an m20474 form.
	/// </summary>
	public Flowable matchRule1Head(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null)
			return this.bindRule1Head(((Compound) exp).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// Same two-argument head binding as rules 3 and 5: from (p q), m20470 gets p and z120471 gets
	/// q.
	/// </summary>
	public Flowable bindRule1Head(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		}
		return KStream.theEmptyStream;
	}
}
}
