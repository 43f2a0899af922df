/*
 * Two closure atoms. Each matches its call arguments to z158819 and then dispatches on the head of
 * that binding. Clauses are tried in order: the first matcher whose result is not
 * KStream.theEmptyStream has its head frame adjoined to the environment, and its body gives the
 * result. If no clause matches, Globals.FALSE is returned. Matchers build frames from
 * PairFrame.nil by checking a functor with WfeHelper.wfeFunctorCheckExpression and an argument
 * count, then adding bindings. In java_util_Map_Entry_equals, matching of the first clause's
 * arguments is split: a GenericInternalFunction continuation, resumed through call with label 0
 * and a saved state array, matches what follows the first argument.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps
{
	public class java_util_Map_Entry:ClosureAtom
	{
		public java_util_Map_Entry(Environment env):base(env)
		{}
		/// <summary>
		/// Matches the call arguments against z158819 with MUtils.mmpat in this closure's
		/// environment, then passes the resulting environment to the clause dispatcher.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819, args, env);
			return z164445(matched, globals);
		}
		public Flowable z164445(Environment env, Globals globals)
		{
		  global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr;
		  Flowable solutions_MllFDt = null;
		  Frame cframe;
		  // The dispatch subject is only the head of the value bound to z158819, so elements after
		  // the first are never inspected by the clauses.
		  expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819)
		    .getHead();
		  cframe = PairFrame.nil;
		  // A later matcher is called only if every earlier one returned KStream.theEmptyStream.
		  if((solutions_MllFDt = m64446(expr, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		  {
		    // Only the head frame of the matcher's result is adjoined, so any further solutions in
		    // that stream are ignored.
		    env = env.adjoin((Frame)solutions_MllFDt.getHead());
		    // Calls z158823 with one argument, the constant z164447, passed as the list built by
		    // cross with consFunc onto nil; no bound variable is read.
		    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158823)
		      .apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z164447.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		  }
		  else 	if((solutions_MllFDt = m64448(expr, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		  {
		    env = env.adjoin((Frame)solutions_MllFDt.getHead());
		    return Compound.nil;
		  }
		  else return Globals.FALSE;
		}
		/// <summary>
		/// Second clause's matcher: it ignores expr and returns the frame it receives, which its
		/// caller passes as PairFrame.nil.
		/// </summary>
		public Flowable m64448(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
		   return cframe;
		}
		/// <summary>
		/// First clause's matcher: like m64448, it ignores expr and returns the given frame without
		/// adding bindings.
		/// </summary>
		public Flowable m64446(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
		   return cframe;
		}
	}
	public class java_util_Map_Entry_equals:ClosureAtom
	{
		public java_util_Map_Entry_equals(Environment env):base(env)
		{}
		/// <summary>
		/// Matches the arguments to z158819 in the same way as java_util_Map_Entry.apply, then
		/// dispatches through z164453.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819, args, env);
			return z164453(matched, globals);
		}
		public Flowable z164453(Environment env, Globals globals)
		{
		  global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr;
		  Flowable solutions_NnQPqJ = null;
		  Frame cframe;
		  expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158819)
		    .getHead();
		  cframe = PairFrame.nil;
		  // First clause: the head must be z158839 applied to the arguments described at z164457;
		  // on success, z164459 computes the result in the extended environment.
		  if((solutions_NnQPqJ = m64458(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		  {
		    env = env.adjoin((Frame)solutions_NnQPqJ.getHead());
		    return z164459(env, globals);
		  }
		  else 	if((solutions_NnQPqJ = z164461(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		  {
		    env = env.adjoin((Frame)solutions_NnQPqJ.getHead());
		    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58848)
		      .apply(Compound.nil, null, globals);
		  }
		  else 	if((solutions_NnQPqJ = m64462(expr, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		  {
		    env = env.adjoin((Frame)solutions_NnQPqJ.getHead());
		    return Compound.nil;
		  }
		  else return Globals.FALSE;
		}
		public Flowable m64462(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
		   return cframe;
		}
		/// <summary>
		/// A null result from the functor check yields the empty stream; otherwise the argument
		/// list (cdr) is checked by m64460.
		/// </summary>
		public Flowable z164461(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		            if((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158847)) != null) return m64460(((Compound)exp).cdr, cframe, env, globals);
		            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one argument, meaning a non-nil list whose cdr is nil. For example,
		/// (z158847 x) binds m58836 to x, while (z158847) or (z158847 x y) give theEmptyStream.
		/// </summary>
		public Flowable m64460(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		            if(exp != Compound.nil && exp.cdr == Compound.nil)
		            {
		               cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836, exp.car));
		               return cframe;
		            }
		            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable z164459(Environment env, Globals globals)
		{
		  // Applies theexecuting on (m59602) and z159603 to m59588 applied to m60392, then forces
		  // all solutions. The value is discarded, so this runs only for its effects, and it runs
		  // before the return value is built.
		  MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m59602, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159603))
		    .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m59588)
		    .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m60392)
		    .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
		    .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
		    .forceAllSolutions();
		  // The result is m58888 applied to two arguments. The first is z158889 applied to
		  // z158823(z159585()) and the constant m57130. The second is m58890 applied to
		  // m58844(z158831) and m58844(m58836), whose values were bound by z164455 and m64454.
		  return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58888)
		    .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158889)
		    .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158823)
		    .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159585)
		    .apply(Compound.nil, null, globals)
		    .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
		    .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m57130
		    .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
		    .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58890)
		    .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844)
		    .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831)
		    .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
		    .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844)
		    .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836)
		    .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
		    .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
		    .cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// First clause's matcher: checks for functor z158839, then gives its argument list to
		/// z164457.
		/// </summary>
		public Flowable m64458(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		            if((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839)) != null) return z164457(((Compound)exp).cdr, cframe, env, globals);
		            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable z164457(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		            // At least one argument is required. The first is matched by m64456, and the
		            // rest are matched in a continuation for each frame that match yields.
		            if(exp != Compound.nil)
		            {
		               global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow0 = m64456(exp.car, cframe, env, globals);
		               java_util_Map_Entry_equals closure0 = this;
		               int label0 = 0;
                               // The remaining arguments, env and globals are stored at indices 0,
                               // 1 and 2, which is where call reads them for label 0; any change
                               // here must be mirrored there.
                               object[] state0 = new object[3];
		               state0[0] = exp.cdr;
		               state0[1] = env;
		               state0[2] = globals;
		               // flatmap hands each frame from flow0 to the label-0 continuation, so an
		               // empty flow0 yields no solutions for this clause.
		               return flow0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure0, label0, state0));
		            }
		            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation matcher: exactly one argument must remain, and it is bound to m58836 in the
		/// frame from the first argument. For example, (z158839 (z158835 a b) c) yields z158831=a,
		/// m58832=b and m58836=c.
		/// </summary>
		public Flowable m64454(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		            if(exp != Compound.nil && exp.cdr == Compound.nil)
		            {
		               cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58836, exp.car));
		               return cframe;
		            }
		            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument must have functor z158835; its argument list then goes to z164455.
		/// </summary>
		public Flowable m64456(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
		            if((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158835)) != null) return z164455(((Compound)exp).cdr, cframe, env, globals);
		            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments, binding the first to z158831 and the second to m58832;
		/// any other length gives theEmptyStream.
		/// </summary>
		public Flowable z164455(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		            if((exp.Length()) == 2)
		            {
		               cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158831, exp.car));
		               exp = exp.cdr;
		               cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58832, exp.car));
		               exp = exp.cdr;
		               return cframe;
		            }
		            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation entry reached through GenericInternalFunction. arg is a frame produced by
		/// m64456, and label 0 resumes matching with m64454; any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		                        {
		        global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions_NnQPqJ = null;
		        switch (label) {
		        case 0:
		            solutions_NnQPqJ = m64454((Compound)state[0], (Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		            break;
		        }
		        return solutions_NnQPqJ;
		}
	}
}
