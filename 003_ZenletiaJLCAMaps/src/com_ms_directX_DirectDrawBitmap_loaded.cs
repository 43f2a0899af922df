/*
 * Implements a closure that dispatches on the shape of its argument. apply matches the argument
 * list against a pattern that binds m33076, and z136163 takes the head of that binding and tries
 * three clauses in order. It returns from the first clause whose matcher yields a frame rather
 * than KStream.theEmptyStream. Each matcher is a chain of small methods, and each method consumes
 * one layer of the expression (functor check, argument count, nested functor, argument binding),
 * passing the frame down. A matching frame is adjoined to the environment, so the clause body can
 * look up the matched variables and the other closures it calls by name.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps{
#region Class: pat_Start_exp_
public class com_ms_directX_DirectDrawBitmap_loaded : ClosureAtom { 
     #region Constructor:r 
    public com_ms_directX_DirectDrawBitmap_loaded(Environment env) : base(env)
    { /*Act as a constructor*/ } 
    #endregion 
     #region Function: apply 
    /// <summary>
    /// Entry point used when the closure is invoked; the pattern match produces the environment
    /// that z136163 reads m33076 from.
    /// </summary>
    public override Flowable apply(Compound args,  Flowable exp, Globals globals) {
        Environment bound = null; 
        
            bound = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076, args, env); 
        return z136163( bound, globals);
    } 
    #endregion 
     #region Function: z136163 
    public Flowable z136163(  Environment env, Globals globals)
    {
        // Only the head of the value bound to m33076 is inspected, so any further elements of that
        // binding are not considered by the clauses below.
        Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076).getHead();
        Flowable res;
        Frame frame = PairFrame.nil;

        // Clauses are tried in order, and each starts from the empty PairFrame.nil, so a failed
        // clause leaves no bindings behind for the next one.
        if ((res = z136167( expr, frame, env, globals)) != KStream.theEmptyStream) {
            // Adjoining the matched frame makes m33088 and z133089 visible to the lookups in the
            // body below.
            env = env.adjoin((Frame)res.getHead());
            // Calls m33098 with two arguments. The first is z133099 applied to the result of
            // m33100 on the bound m33088 value and to the constant m36168. The second is the
            // result of calling z133101 with no arguments.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m36168).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
        } else if ((res = m36170( expr, frame, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame)res.getHead());
            // Calls z133105 with five arguments in order: Globals.FALSE, then m33106 applied to
            // the results of z133107 and m33108, then the constant m36168, then the results of
            // z133109 and z133245, each called with no arguments.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107).apply(Compound.nil, null, globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m36168).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109).apply(Compound.nil, null, globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply(Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil))))), null, globals);
        } else if ((res = z136171( expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame)res.getHead());
            return Compound.nil;
        }
        // Returned only when none of the three clauses produced a frame.
        return Globals.FALSE;
    } 
    #endregion 
     #region Function: z136171 
    /// <summary>
    /// Accepts any expression by handing back the frame it receives, so it acts as the final
    /// catch-all clause, whose body returns Compound.nil.
    /// </summary>
    public Flowable z136171( Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }
    #endregion 
     #region Function: m36170 
    public Flowable m36170( Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // The expression matches when its functor is m33104; the remaining argument list is then
        // checked by z136169.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104)) != null) return z136169(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    } 
    #endregion 
     #region Function: z136169 
    public Flowable z136169(  Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // Matches only a call with no arguments; any argument makes the second clause fail.
        if (exp == Compound.nil ) return cframe;
        return KStream.theEmptyStream;
    } 
    #endregion 
     #region Function: z136167 
    public Flowable z136167(  Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // The expression must have functor z133097 before its arguments are examined.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097)) != null) return m36166(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    } 
    #endregion 
     #region Function: m36166 
    public Flowable m36166(  Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // Requires exactly one argument, which must itself be a compound with functor m33092.
        if (exp != Compound.nil && exp.cdr == Compound.nil) return z136165(exp.car, cframe, env, globals);
        return KStream.theEmptyStream;
    } 
    #endregion 
     #region Function: z136165 
    public Flowable z136165(  Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092)) != null) return m36164(((Compound)exp).cdr, cframe, env, globals);
        return KStream.theEmptyStream;
    } 
    #endregion 
     #region Function: m36164 
    public Flowable m36164(  Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // Requires exactly two arguments. For example, with the arguments (a b), m33088 is bound
        // to a and z133089 is bound to b; any other count fails the first clause.
        if (exp.Length()==2) {
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088,(Flowable)exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089,(Flowable)exp.car));
        exp = exp.cdr;
        return cframe;
        }
        return KStream.theEmptyStream;
    } 
    #endregion 
} 
#endregion 
} 
