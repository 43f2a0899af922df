/*
 * Implements a callable closure that pattern-matches its argument list and then picks a result by
 * the shape of the matched expression. apply binds the arguments under xxxx.m79940 and hands off
 * to m83164. m83164 tries four clause matchers in a fixed order; each returns either an extended
 * Frame of bindings or KStream.theEmptyStream when it does not match. The first two clauses both
 * need a z179973 functor with two arguments and a guard; their guards differ only in the constant
 * passed to z180015, and both clauses build the same nested call. When a guard yields a
 * multi-valued stream, it is filtered lazily through call, using the label given to
 * GenericInternalFunction.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_fx_FxGraphicMetaFile_FxGraphicMetaFile:ClosureAtom
	{
		public com_ms_fx_FxGraphicMetaFile_FxGraphicMetaFile(Environment env)
			:base(env)
		{
		}
		/// <summary>
		/// Matches args against the pattern keyed xxxx.m79940, then evaluates the clauses in the
		/// resulting environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env_Renamed = null;
			
			env_Renamed = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940, args, env);
			
			return m83164(env_Renamed, globals);
		}
		public Flowable m83164(Environment env, Globals globals)
		{
			// The clauses match against the head of the value bound by apply, not against the
			// whole argument stream.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940).getHead();
			Flowable val = null;
			Frame cframe = PairFrame.nil;
			
			// Clause order matters: the first clause whose matcher returns a frame decides the
			// result, so later clauses only see expressions the earlier ones rejected.
			if (((val = m83170(expr, cframe, env, globals))) != KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is adjoined, which makes that frame's
				// m79970 and m80008 bindings visible to the lookups below.
				env = env.adjoin(((Frame) val.getHead()));
				// Evaluates m80136(z179981(z180137(), z179983(z179987(m80008)))), where cross with
				// Compound.consFunc assembles each argument list from the inner results.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80136).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179981).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180137).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179983).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if (((val = z183177(expr, cframe, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) val.getHead()));
				// Builds the same nested call as the first clause, from the m80008 bound by
				// z183177's match.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80136).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179981).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180137).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179983).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if (((val = z183179(expr, cframe, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) val.getHead()));
				// This clause binds only m79970, so m79988 is resolved from the closure's own
				// environment.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79988);
			}
			else if (((val = m83180(expr, PairFrame.nil, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) val.getHead()));
				return Compound.nil;
			}
			else 
				return Globals.FALSE;
		}
        /// <summary>
        /// Matches unconditionally by returning cframe unchanged; it adds no bindings.
        /// </summary>
        public Flowable m83180(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Third clause: requires the z179973 functor; otherwise reports no match with the empty
        /// stream.
        /// </summary>
        public Flowable z183179(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973))) != null)
				return m83178(((Compound) exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one argument, binding it to m79970; both an empty list and a list of two
		/// or more fail.
		/// </summary>
		public Flowable m83178(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, (Flowable) exp.car));
				return cframe;
			}
			else 
				return KStream.theEmptyStream;
		}
		public Flowable z183177(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973))) != null)
				return m83176(((Compound) exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}
        /// <summary>
        /// Needs exactly two arguments: with (a b), a is bound to m79970, exp becomes (b), and b
        /// reaches z183173; (a) leaves nil and (a b c) leaves a non-nil cdr, so both return the
        /// empty stream.
        /// </summary>
        public Flowable m83176(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else 
				return KStream.theEmptyStream;
			if ((exp != Compound.nil) && exp.cdr == Compound.nil)
				return z183175(z183173(exp.car, cframe, env, globals), env, globals);
			else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard for the second clause. It keeps matchresult if m83172 yields a non-FALSE value in
		/// the matched environment, and drops it otherwise.
		/// </summary>
		public Flowable z183175(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else 
			{
				Flowable val = null;
				val = m83172(env.adjoin(((Frame) matchresult)), globals);
				// A single value is tested at once. A multi-valued stream is flatmapped through
				// call with label 1, so each value is tested and matchresult is kept once for each
				// non-FALSE value.
				if (val == KStream.theEmptyStream)
					val = KStream.theEmptyStream;
				else if (val.isSingletonStream())
					if (val != Globals.FALSE)
						val = matchresult;
					else 
						val = KStream.theEmptyStream;
				else
					val = val.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
				return val;
			}
		}
		/// <summary>
		/// Applies z179953 to the bound m80008 and the result of z180015 on the constant
		/// xxxxx.z183171.
		/// </summary>
		public Flowable m83172(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z183171).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the second argument to m80008 on top of the frame that already holds m79970.
		/// </summary>
		public Flowable z183173(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// First clause: the same functor test as the other clauses, followed by the two-argument
		/// matcher z183169.
		/// </summary>
		public Flowable m83170(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973))) != null)
				return z183169(((Compound) exp).cdr, cframe, env, globals);
			else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Mirrors m83176: the first argument goes to m79970, and exactly one more is required,
		/// which becomes m80008.
		/// </summary>
		public Flowable z183169(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else 
				return KStream.theEmptyStream;
			if ((exp != Compound.nil) && exp.cdr == Compound.nil)
				return m83168(m83166(exp.car, cframe, env, globals), env, globals);
			else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard for the first clause. It is identical to z183175 except that it uses z183165 and
		/// callback label 0.
		/// </summary>
		public Flowable m83168(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else 
			{
				Flowable val = null;
				val = z183165(env.adjoin(((Frame) matchresult)), globals);
				if (val == KStream.theEmptyStream)
					val = KStream.theEmptyStream;
				else if (val.isSingletonStream())
					if (val != Globals.FALSE)
						val = matchresult;
					else 
						val = KStream.theEmptyStream;
				else
					val = val.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
				return val;
			}
		}
		/// <summary>
		/// Same test as m83172, but it passes the constant xxxxx.z12455 to z180015.
		/// </summary>
		public Flowable z183165(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z12455).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binding m80008 here is what lets z183165 look it up after the frame is adjoined.
		/// </summary>
		public Flowable m83166(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Continuation for the guard flatmaps. Label 0 comes from m83168 and label 1 from z183175,
		/// and state[0] holds the frame captured there.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
            Flowable val = null;

            switch (label)
            {
                case 0:
                    // A non-FALSE guard value passes the captured match frame through, while FALSE
                    // contributes nothing to the flattened stream.
                    if ((object) arg != Globals.FALSE)
                        val = (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 1:
                    if ((object) arg != Globals.FALSE)
                        val = (Flowable) state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
            }
            return val;
        }
	}
}
