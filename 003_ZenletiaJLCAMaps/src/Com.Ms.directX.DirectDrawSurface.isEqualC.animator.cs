/*
 * Implements a closure that matches one value against three ordered clauses and evaluates the body
 * of the first clause that matches. apply binds the incoming arguments to m33076, and m37164 takes
 * the head of that binding and tries z137169, then z137171, then m37172. Each matcher returns
 * either a frame of bindings or KStream.theEmptyStream. The nested match in the first clause
 * continues through flatmap and the call dispatcher. A matched frame is adjoined to the
 * environment, so the clause body can read its variables through lookupVariable.
 */
namespace Zenletia.JLCA.Maps
{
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
    
    /// <summary>
    /// Closure atom built over an Environment that is handed to the base ClosureAtom constructor.
    /// </summary>
    public class com_ms_directX_DirectDrawSurface_isEqual : ClosureAtom
    {
        public com_ms_directX_DirectDrawSurface_isEqual(Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// Entry point for a call: the argument list is matched against the pattern m33076 with
        /// MUtils.mmpat in the inherited env, and the environment that comes back drives clause
        /// selection in m37164.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env2 = null;
			env2 = ((Environment)(MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076, args, env)));
            return m37164(env2, globals);
        }
        
        public Flowable m37164(Environment env, Globals globals)
        {
			// x is the head of the value that apply bound to m33076, and every clause matcher
			// inspects this one expression.
			Sexp x = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076).getHead();
            Flowable cframe = null;
			// Clauses 1 and 2 start from this empty frame; matchers extend it through addBinding
			// and return the extended frame.
			Frame cframe1 = PairFrame.nil;
			// First clause: x must have the shape z133097(m33092(a, b), c). The frame comes back
			// from a flatmap, so getHead below takes the first matching frame.
			if ((cframe = z137169(x, ((Frame)(cframe1)), env, globals)) != KStream.theEmptyStream)
            {
				// Reassigning env with the adjoined frame is what makes m33088, z133089 and
				// z133227 visible to the lookups in the body.
				env = env.adjoin(((Frame)(cframe.getHead())));
                // Builds the result from the matched parts. m33088 and z133227 are each wrapped as
                // one-element argument lists (cross with Compound.consFunc ending in
                // Compound.nil). They are passed through the looked-up functions, together with
                // the constants z126029 and z127211, into the outer m33098.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z126029)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133147).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z127211)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else if ((cframe = z137171(x, ((Frame)(cframe1)), env, globals)) != KStream.theEmptyStream)
            {
				// Second clause: x must be m33104 applied to exactly one argument, and that
				// argument is bound to z133227.
				env = env.adjoin(((Frame)(cframe.getHead())));
                // The outer call to z133105 receives Globals.TRUE followed by the nested results.
                // Several inner functions are applied to Compound.nil, so they are called with an
                // empty argument list.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105).apply(((Sexp)(Globals.TRUE)).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z126029)).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(MUtils.theexecuting(new Compound(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113)), ((Compound)(Compound.nil))), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.z127211)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            else if ((cframe = ((Flowable)(m37172(x, PairFrame.nil, env, globals)))) != KStream.theEmptyStream)
            {
				// Third clause: m37172 hands back its frame unchanged, so it sets no condition on
				// x. When this clause is taken, the closure yields Compound.nil.
				env = env.adjoin(((Frame)(cframe.getHead())));
                return Compound.nil;
            }
            else
            {
                // Reached only when the third clause also yields KStream.theEmptyStream.
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Matcher for the third clause: it ignores expr and returns cframe as the match.
        /// </summary>
        public Flowable m37172(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
			return cframe;
        }
        
        /// <summary>
        /// Checks that exp has functor m33104 through WfeHelper.wfeFunctorCheckExpression, which
        /// yields null on a mismatch, and then matches the argument list in m37170.
        /// </summary>
        public Flowable z137171(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104)) != null)
            {
				return m37170(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts an argument list of length exactly one and binds its element to z133227. An
        /// empty or longer list gives the empty stream. For example, the arguments (k) give a frame
        /// with z133227 = k.
        /// </summary>
        public Flowable m37170(Compound exp, Frame cframe, Environment env, Globals globals)
        {
           if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
           {
               cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227, ((Flowable)(exp.car))));
               return cframe;
           }
           else
           {
               return KStream.theEmptyStream;
           }
        }
        
        /// <summary>
        /// Matcher for the first clause: it checks functor z133097 and passes the argument list to
        /// m37168.
        /// </summary>
        public Flowable z137169(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097)) != null)
            {
				return m37168(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first argument with z137167 and then, for each frame that produces,
        /// continues with the remaining arguments through flatmap. An empty argument list fails at
        /// once.
        /// </summary>
        public Flowable m37168(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
				// The order of the state array {rest, env, globals} must match the indices that
				// call reads for label 0; changing either side breaks the continuation.
				return z137167(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for the first clause: once the first argument has matched, exactly one
        /// argument must remain. It is bound to z133227 in the frame produced by that match.
        /// </summary>
        public Flowable z137165(Compound exp, Frame cframe, Environment env, Globals globals)
        {
           if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
           {
               cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133227, ((Flowable)(exp.car))));
               return cframe;
           }
           else
           {
               return KStream.theEmptyStream;
           }
        }
        
        /// <summary>
        /// Matches the first argument of the first clause: functor m33092, with its arguments
        /// checked by m37166.
        /// </summary>
        public Flowable z137167(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092)) != null)
            {
				return m37166(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable m37166(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two arguments, bound in order to m33088 and z133089. For m33092(p,
            // q), the frame gains m33088 = p and z133089 = q.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088, ((Flowable)(exp.car))));
				// Advancing exp moves to the second argument for the next binding.
				exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089, ((Flowable)(exp.car))));
    			exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Dispatcher invoked by GenericInternalFunction: label 0 resumes z137165 with the saved
        /// state, using the frame passed in as arg. Any other label leaves result null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 0:
                    result = z137165(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return result;
        }
    }
}
