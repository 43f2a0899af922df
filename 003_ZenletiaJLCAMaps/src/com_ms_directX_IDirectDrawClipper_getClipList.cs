/*
 * Implements a callable closure that matches its argument against three expression shapes in turn
 * and builds a different chain of environment-bound calls for each. apply binds the argument
 * through MUtils.mmpat. m60738 then tries z160743, z160745 and m60746 in that order; each returns
 * either a frame of bindings or KStream.theEmptyStream. The first non-empty result is adjoined to
 * the environment so the bound names can be looked up. The first shape is matched in two stages:
 * the nested two-element form comes first, then a flatmap continuation re-enters through call with
 * label 0 to match the four trailing elements. That branch's result is then passed to an
 * ifinternalfunction carrying labels 108 and 107, which ifmethod handles to build the final
 * expression.
 */
namespace Zenletia.JLCA.Maps
{
	using GenericInternalFunction = global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using xxxx = global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx;
	using xxxxx = global::Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx;

	/// <summary>
	/// Closure over the environment given at construction. apply matches arguments in that captured
	/// env, while every later lookup goes through the frame-extended env built in m60738.
	/// </summary>
	public class com_ms_directX_IDirectDrawClipper_getClipList : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Only forwards env to ClosureAtom. The class keeps no state of its own, so per-call data
		/// travels in parameters and in the objects handed to continuations.
		/// </summary>
		public com_ms_directX_IDirectDrawClipper_getClipList(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		/// <summary>
		/// Entry point when the closure is invoked. The exp parameter is not read here; the
		/// argument list alone decides which branch runs.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;
			// Matches args against the pattern xxxx.m55636 in the captured env. The resulting
			// environment must bind xxxx.m55636, because m60738 looks it up immediately.
			newEnv = global::Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.m55636, args, env);
            // Passes the matched environment rather than the captured one, so m60738's lookups see
            // the pattern's bindings.
            return m60738(newEnv, globals);		
		}
		
		/// <summary>
		/// Dispatches on the expression bound to xxxx.m55636. Each branch calls one matcher with an
		/// empty PairFrame and fires only when the result differs from KStream.theEmptyStream.
		/// Order therefore matters: a form that fits the first shape never reaches the second. A
		/// matched branch adjoins the match frame to env before evaluating, because its call chains
		/// look up the names the matcher bound.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m60738(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the bound value is matched; any further elements of that stream are
			// not examined here.
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(xxxx.m55636).getHead();
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			// Each matcher starts from this empty frame and returns a new frame with its bindings
			// added on top.
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// First shape is functor z155657, followed by a z155653 form with two arguments,
			// followed by exactly four more elements. Example: for (z155657 (z155653 a b) p q r s)
			// the frame binds z155649=a, m55650=b, m55742=p, z155743=q, z155991=r and z156443=s.
			// With only three trailing elements the match yields no frame.
			if ((res = z160743(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The head of the match result is taken as the frame. Adjoining it makes the six
				// names above visible to the lookups on the next line, and to ifmethod through the
				// env captured there.
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
				// Calls the value of m56268 with two arguments: the value bound to z155649 and the
				// result of calling z156269 with no arguments. Argument lists are built right to
				// left by cross with Compound.consFunc, ending in Compound.nil. flatmap passes
				// each element of the resulting stream to an ifinternalfunction holding labels 108
				// and 107 and this adjoined env. ifmethod then builds the result under one of
				// those labels.
				return env.lookupVariable(xxxx.m56268).apply(env.lookupVariable(xxxx.z155649).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.z156269).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)
					.flatmap((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new global::Zenletia.Kablok.Runtime.utils.ifinternalfunction(108, 107, this, env, globals));
			}
			else if ((res = z160745(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Second shape is functor z155665 with exactly four arguments. They are bound to
				// the same four names as the trailing part of the first shape (m55742, z155743,
				// z155991, z156443), so the call below reads them the same way.
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
				// Calls m55666 with five arguments: Globals.FALSE; z155667 applied to the result
				// of m55668(); the constant xxxxx.z136235; z155669 applied to four sub-results;
				// and m55640 applied to xxxxx.m7352. Each sub-result is m55670 called with three
				// arguments. The first is a zero-argument call: m56272, or z155671 for z155991.
				// The second is m55672 applied to MUtils.theexecuting over a one-element Compound
				// of z155673 and one bound value. The third is m55640(xxxxx.m36240) for m55742 and
				// z156443, and m55684() for z155743 and z155991.
				return env.lookupVariable(xxxx.m55666).apply(global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.z155667).apply(env.lookupVariable(xxxx.m55668).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z136235).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.z155669).apply(env.lookupVariable(xxxx.m55670).apply(env.lookupVariable(xxxx.m56272).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.m55672).apply(global::Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxx.z155673,global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(xxxx.m55742)).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.m55640).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.m36240).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.m55670).apply(env.lookupVariable(xxxx.m56272).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.m55672).apply(global::Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxx.z155673,global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(xxxx.z155743)).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.m55684).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.m55670).apply(env.lookupVariable(xxxx.z155671).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.m55672).apply(global::Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxx.z155673,global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(xxxx.z155991)).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.m55684).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.m55670).apply(env.lookupVariable(xxxx.m56272).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.m55672).apply(global::Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxx.z155673,global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(xxxx.z156443)).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.m55640).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.m36240).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.m55640).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.m7352).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals);
			}
			else if((res = m60746(exp, global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Third branch: m60746 returns the empty frame it is given for any expression.
				// This branch is therefore taken whenever PairFrame.nil differs from
				// KStream.theEmptyStream, and it returns Compound.nil without evaluating anything.
				// Globals.FALSE below is returned only if all three tests yield theEmptyStream.
				env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());return global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all matcher: ignores expr, env and globals and returns cframe unchanged, binding
		/// nothing.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m60746(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Matches the second shape: checks that exp's functor is xxxx.z155665, then hands the
		/// argument list to m60744. A failed check gives KStream.theEmptyStream, so m60738 falls
		/// through to its next branch.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z160745(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression gives null when the functor check fails. Otherwise its
			// result is used as a Compound whose cdr is the argument list, with the functor
			// dropped.
			if((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z155665)) != null)
				return m60744(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds exactly four arguments, in order, to m55742, z155743, z155991 and z156443.
		/// Example: (p q r s) gives a frame with m55742=p through z156443=s. (p q r) or (p q r s t)
		/// gives KStream.theEmptyStream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m60744(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Length counts the whole remaining list, so an extra trailing element fails the match
			// just as a missing one does.
			if(exp.Length() == 4)
			{
				// Each step binds the current car and then advances exp. The order of these four
				// steps therefore fixes which argument each name receives.
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m55742, exp.car));exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z155743, exp.car));exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z155991, exp.car));exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z156443, exp.car));exp = exp.cdr;
				return cframe;
			} else return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first shape's outer form: checks for functor xxxx.z155657 and passes its
		/// arguments to m60742. It returns KStream.theEmptyStream when the functor differs.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z160743(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z155657)) != null)
				return m60742(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Splits the argument list. The first element must be a z155653 form, checked by z160741;
		/// the remaining elements are matched afterwards by z160739. An empty argument list yields
		/// KStream.theEmptyStream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m60742(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// z160741 returns either a frame or the empty stream, and flatmap passes that
				// result to a GenericInternalFunction with label 0. Its state array carries the
				// rest of the list, env and globals in that order, matching the casts in call. The
				// nested form is thus examined before the trailing elements, and both sets of
				// bindings are added to one frame.
				return z160741(exp.car, cframe, env, globals).flatmap((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second stage of the first shape, reached only through call label 0, with cframe already
		/// holding z155649 and m55650. It requires exactly four remaining elements and binds them
		/// as m60744 does. For a rest of length three it returns KStream.theEmptyStream instead of
		/// a frame.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z160739(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp.Length() == 4)
			{
				// Bindings are added to the frame from the nested match, so after the fourth
				// binding that frame holds six names.
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m55742, exp.car));exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z155743, exp.car));exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z155991, exp.car));exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z156443, exp.car));exp = exp.cdr;
				return cframe;
			} else return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the nested form inside the first shape: checks for functor xxxx.z155653, then
		/// passes its arguments to m60740. A mismatch gives KStream.theEmptyStream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z160741(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z155653)) != null)
				return m60740(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds a two-element argument list to z155649 and m55650, in that order. Example: (a b)
		/// gives z155649=a and m55650=b; (a) or (a b c) gives KStream.theEmptyStream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m60740(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp.Length() == 2)
			{
				// z155649 is the name the first branch of m60738 and ifmethod label 107 read back
				// later.
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z155649,exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m55650,exp.car)); exp = exp.cdr;
				return cframe;
			} else return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation entry point for the GenericInternalFunction created in m60742. label
		/// selects the step, and state holds the values saved when that function was created. arg
		/// is the value supplied by flatmap, treated here as the frame produced by z160741.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			
			switch(label)
			{
				case 0:
					// state[0] is the argument list after the nested form, state[1] the env and
					// state[2] the globals, exactly as packed in m60742. Changing that array means
					// changing these casts as well.
					res = z160739((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);break;
			}
			// Any label other than 0 leaves res null.
			return res;
		}
		
		/// <summary>
		/// Builds the final call for the first shape. It is reached through the ifinternalfunction
		/// created in m60738, with an env that already holds that shape's bindings. Both labels
		/// call z155659 with two arguments: the first comes from m55660 and the second from m55662.
		/// The two labels differ in only two places. Any other label returns null.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
				
			switch(label)
			{
				case 107:
					// z155659 receives two arguments. The first is m55660(z155661(value of
					// z155649), xxxxx.z136235). The second is m55662 over four arguments:
					// z156447(z155661(m55742)); z156447(m56266(m55640(xxxxx.z116211),
					// z155661(z155743))); z155661(z155991); and z156265(m55640(xxxxx.m36236)).
					res = env.lookupVariable(xxxx.z155659).apply(env.lookupVariable(xxxx.m55660).apply(env.lookupVariable(xxxx.z155661).apply(env.lookupVariable(xxxx.z155649).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z136235).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.m55662).apply(env.lookupVariable(xxxx.z156447).apply(env.lookupVariable(xxxx.z155661).apply(env.lookupVariable(xxxx.m55742).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.z156447).apply(env.lookupVariable(xxxx.m56266).apply(env.lookupVariable(xxxx.m55640).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z116211).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.z155661).apply(env.lookupVariable(xxxx.z155743).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.z155661).apply(env.lookupVariable(xxxx.z155991).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.z156265).apply(env.lookupVariable(xxxx.m55640).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.m36236).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
					break;
				case 108:
					// Same shape as label 107, with two changes. m55660's first argument is
					// m55640(xxxxx.z126659) instead of z155661 applied to the z155649 value, so
					// z155649 is not read under this label. m56266's first argument uses
					// xxxxx.z136237 instead of xxxxx.z116211.
					res = env.lookupVariable(xxxx.z155659).apply(env.lookupVariable(xxxx.m55660).apply(env.lookupVariable(xxxx.m55640).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z126659).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z136235).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.m55662).apply(env.lookupVariable(xxxx.z156447).apply(env.lookupVariable(xxxx.z155661).apply(env.lookupVariable(xxxx.m55742).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.z156447).apply(env.lookupVariable(xxxx.m56266).apply(env.lookupVariable(xxxx.m55640).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z136237).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.z155661).apply(env.lookupVariable(xxxx.z155743).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.z155661).apply(env.lookupVariable(xxxx.z155991).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.z156265).apply(env.lookupVariable(xxxx.m55640).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.m36236).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals).cross((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
					break;
			}
			
			// Null when neither label matched; otherwise the stream built by the chosen case.
			return res;
		}
	}

}
