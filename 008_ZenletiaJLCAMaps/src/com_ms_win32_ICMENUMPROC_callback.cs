/*
 * Implements a closure atom that matches the head of its bound argument against a nested term and,
 * on success, builds its result from the matched parts. As in com_ms_win32_ICMENUMPROC, apply
 * binds the arguments to Vars.m5224, and m5970 tries z15975 and then z15977 in order. z15975
 * accepts a term with functor Vars.m5244 whose first argument has functor Vars.m5258 with two
 * arguments and which has exactly two further arguments, for example m5244(m5258(a, b), c, d). The
 * bindings are gathered in one frame across a delayed flatmap step that re-enters the class
 * through call. m5976 then uses the bound values to assemble nested calls to functions from the
 * environment.
 */
namespace Zenletia.JLCA.Maps
{
	
	using System;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Vars = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx;
	using Consts = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx;
	
	public class com_ms_win32_ICMENUMPROC_callback:ClosureAtom
	{
		public com_ms_win32_ICMENUMPROC_callback(Environment env):base(env)
		{
		}
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(Vars.m5224, args, this.env);
			return m5970(env, globals);
		}
		
		// Handling for environment alternative.
		public Flowable m5970(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Vars.m5224).getHead();
			Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A successful first alternative yields a frame that binds z15255, z15241, z15391 and
			// m5392; adjoining it makes those values visible to the lookups in m5976.
			if ((System.Object) (result = z15975(expr, cframe, env, globals)) != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (System.Object) result.getHead());
				return m5976(env, globals);
			}
			else if ((System.Object) (result = z15977(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (System.Object) result.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable z15977(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    return cframe;
		}
		public Flowable m5976(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		    InternalFunction cons = (InternalFunction) Compound.consFunc;
		    // z15229 is called with a one-element list holding the value of z15963;
		    // forceAllSolutions evaluates it here, before the calls below, and its result is
		    // discarded.
		    env.lookupVariable(Vars.z15229).apply(env.lookupVariable(Vars.z15963).cross(cons, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
		    // first is the two-element list (m5260 applied to the value of z15255, Consts.z11917),
		    // which z15231 turns into described.
		    var first = env.lookupVariable(Vars.m5260).apply(env.lookupVariable(Vars.z15255).cross(cons, (Flowable) Compound.nil), (Flowable) null, globals).cross(cons, ((Sexp) Consts.z11917).cross(cons, (Flowable) Compound.nil));
		    var described = env.lookupVariable(Vars.z15231).apply(first, (Flowable) null, globals);
		    var firstItem = env.lookupVariable(Vars.m5260).apply(env.lookupVariable(Vars.z15391).cross(cons, (Flowable) Compound.nil), (Flowable) null, globals);
		    // m5260 is applied separately to the values bound to z15391 and m5392, and items is
		    // the two-element list of those results in that order.
		    var items = firstItem.cross(cons, env.lookupVariable(Vars.m5260).apply(env.lookupVariable(Vars.m5392).cross(cons, (Flowable) Compound.nil), (Flowable) null, globals).cross(cons, (Flowable) Compound.nil));
		    var second = env.lookupVariable(Vars.m5248).apply(items, (Flowable) null, globals).cross(cons, (Flowable) Compound.nil);
		    // z15247 receives the list (described, result of m5248). For m5244(m5258(a, b), c, d)
		    // that is (z15231(m5260(a), Consts.z11917), m5248(m5260(c), m5260(d))).
		    return env.lookupVariable(Vars.z15247).apply(described.cross(cons, second), (Flowable) null, globals);
		}
		public Flowable z15975(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression yields null when exp lacks the functor Vars.m5244, and the
			// empty stream returned then is what m5970 treats as failure. On a match its cdr, the
			// argument list, goes to m5974.
			if ((System.Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Vars.m5244)) != null)
				return m5974(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (System.Object) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable m5974(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty argument list fails at once. Otherwise only the first argument is matched
			// here, and matching of the rest is deferred to call.
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Flowable tmp0 = z15973(exp.car, cframe, env, globals);
				com_ms_win32_ICMENUMPROC_callback thisInstance = this;
				int labelValue = 0;
				// call reads this array back by position: index 0 holds the remaining arguments, 1
				// the environment and 2 the globals. labelValue 0 selects z15971 there.
				object[] stateValue = new object[]{exp.cdr, env, globals};
				// flatmap applies the delayed function to each frame that z15973 produces, so the
				// remaining arguments are matched once per frame, with that frame passed to call
				// as arg.
				return tmp0.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) thisInstance, labelValue, stateValue));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable z15971(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The remaining argument list must have exactly two elements. The first is bound to
			// z15391 and the second to m5392, extending the frame from the inner m5258 match; any
			// other length returns the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Vars.z15391, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Vars.m5392, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable z15973(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Vars.m5258)) != null)
				return m5972(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (System.Object) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Flowable m5972(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The m5258 term needs exactly two arguments, bound to z15255 and z15241 on cframe.
			// Here cframe starts as PairFrame.nil, passed down from m5970.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Vars.z15255, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Vars.z15241, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			// Only label 0 is handled, and any other label leaves result null.
			switch (label)
			{
				
				case 0: 
					result = z15971((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (System.Object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
			
			return result;
		}
	}
}
