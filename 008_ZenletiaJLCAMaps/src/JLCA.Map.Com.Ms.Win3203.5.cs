/*
 * Three closure atoms share one dispatch shape and differ only in one constant. apply matches the
 * incoming arguments against the pattern variable m12756, and a dispatch method reads the head of
 * that binding back as the layout. It then tries two clauses in order. The first accepts only a
 * z112777 functor expression with exactly two arguments, binds them to z112773 and m12774, and
 * runs a body that calls z112761, then passes z112779's result for the first argument plus the
 * class's constant to z112763. Failing that, the fallback yields nil, and Globals.FALSE is
 * returned only if both fail.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.JLCA.Maps;
namespace Zenletia.JLCA.Maps
{
   /// <summary>
   /// Passes the constant z13777 alongside the computed value to z112763.
   /// </summary>
   public class com_ms_win32_LVCOLUMN_cx : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    public com_ms_win32_LVCOLUMN_cx(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}
     /// <summary>
     /// mmpat returns env extended with args bound to m12756. The dispatch method looks that name
     /// up again, so both places must use the same variable.
     /// </summary>
     public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)  
       {
           Environment env2 = null;
           env2 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
       return m13856(env2, globals);
       }
       public Flowable m13856(Environment env, Globals globals)  
       {
           // getHead takes only the first element bound to m12756, so any further arguments are
           // not inspected.
           Sexp layout = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
           Flowable tmp = null;
           // Each clause starts from the empty frame, and a clause's bindings reach env only after
           // it succeeds.
           Frame cframe = (Frame)PairFrame.nil;
           // Order matters because the fallback ignores its expression. Tried first, it would
           // shadow the body. For example, (z112777 a b) matches here, while (z112777 a) or
           // (z112777 a b c) fall through.
           if ((tmp = m13858(layout, cframe, env, globals))!=KStream.theEmptyStream) {
               // adjoin layers the match bindings over env, so the body can look up z112773.
               env = env.adjoin((Frame) tmp.getHead());
               return z113859(env, globals);
           } else if ((tmp = m13860(layout, (Frame)PairFrame.nil, env, globals))!=KStream.theEmptyStream) {
               env = env.adjoin((Frame) tmp.getHead());
               return (Flowable)Compound.nil;
           }
           else return Globals.FALSE;
       }
       /// <summary>
       /// Returns the given frame without inspecting expr, so it catches whatever the first clause
       /// rejected.
       /// </summary>
       public Flowable m13860(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;}
       public Flowable z113859(Environment env, Globals globals) 
       { 
           // Calls z112761 on a one-element list holding the value of m13840. forceAllSolutions
           // drains every result for its effects and discards it. This runs before the returned
           // call.
           env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13840).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
           // Applies z112779 to the one-element list (a), where a is the first matched argument.
           // It then conses that result r onto (z13777) and applies z112763 to (r z13777), whose
           // result is returned.
           return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z13777).cross((InternalFunction) Compound.consFunc,Compound.nil)), null, globals);
       }
       public Flowable m13858(Sexp expr, Frame cframe, Environment env, Globals globals) {
           // wfeFunctorCheckExpression yields null unless expr has the z112777 functor. On
           // success, its cdr is the argument list handed on.
           Sexp exp = WfeHelper.wfeFunctorCheckExpression(expr, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777);
           if (exp!=null) return z113857(((Compound)exp).cdr, cframe, env, globals);
           else return KStream.theEmptyStream;
       }
       public Flowable z113857(Compound exp, Frame cframe, Environment env, Globals globals) {
           // Exactly two arguments are required. For (a b), z112773 gets a and m12774 gets b. Any
           // other length returns the empty stream, and the dispatcher moves on to the fallback.
           if (exp.Length()==2) { 
               cframe = cframe.addBinding(new  Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,exp.car));
               exp = exp.cdr;
               cframe = cframe.addBinding(new  Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,exp.car));
               exp = exp.cdr;

               return cframe;}
           else return KStream.theEmptyStream;
         }
  }
}
namespace Zenletia.JLCA.Maps
{
   /// <summary>
   /// Same dispatch as the class above, except that the constant paired with the computed value is
   /// z15549.
   /// </summary>
   public class com_ms_win32_LVCOLUMN_fmt : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    public com_ms_win32_LVCOLUMN_fmt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}
     public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)  
       {
           Environment env2 = null;
           // Binds args to m12756, which z113865 reads back as the layout.
           env2 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
       return z113865(env2, globals);
       }
       public Flowable z113865(Environment env, Globals globals)  
       {
           Sexp layout = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
           Flowable tmp = null;
           Frame cframe = (Frame)PairFrame.nil;
           // The structured clause is tried before the fallback, for the same reason as in the
           // first class.
           if ((tmp = z113867(layout, cframe, env, globals))!=KStream.theEmptyStream) {
               env = env.adjoin((Frame) tmp.getHead());
               return m13868(env, globals);
           } else if ((tmp = z113869(layout, (Frame)PairFrame.nil, env, globals))!=KStream.theEmptyStream) {
               env = env.adjoin((Frame) tmp.getHead());
               return (Flowable)Compound.nil;
           }
           else return Globals.FALSE;
       }
       /// <summary>
       /// Catch-all clause that returns its frame unchanged, so a rejected layout yields nil.
       /// </summary>
       public Flowable z113869(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;}
       public Flowable m13868(Environment env, Globals globals) 
       { 
           // Its effect-only call to z112761 is fully forced before the result is built.
           env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13840).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
           // The result is z112763 applied to (r z15549), where r is z112779 applied to the first
           // matched argument.
           return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc,((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z15549).cross((InternalFunction) Compound.consFunc,Compound.nil)), null, globals);
       }
       public Flowable z113867(Sexp expr, Frame cframe, Environment env, Globals globals) {
           Sexp exp = WfeHelper.wfeFunctorCheckExpression(expr, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777);
           if (exp!=null) return m13866(((Compound)exp).cdr, cframe, env, globals);
           else return KStream.theEmptyStream;
       }
       public Flowable m13866(Compound exp, Frame cframe, Environment env, Globals globals) {
           // The same two-argument rule applies: a one- or three-argument layout is rejected here.
           if (exp.Length()==2) { 
               cframe = cframe.addBinding(new  Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,exp.car));
               exp = exp.cdr;
               cframe = cframe.addBinding(new  Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,exp.car));
               exp = exp.cdr;

               return cframe;}
           else return KStream.theEmptyStream;
         }
  }
}
namespace Zenletia.JLCA.Maps
{
   /// <summary>
   /// Same dispatch again, except that z13847 is the constant passed beside the computed value.
   /// </summary>
   public class com_ms_win32_LVCOLUMN_iImage : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    public com_ms_win32_LVCOLUMN_iImage(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}
     public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)  
       {
           Environment env2 = null;
           env2 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
       return m13874(env2, globals);
       }
       public Flowable m13874(Environment env, Globals globals)  
       {
           Sexp layout = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
           Flowable tmp = null;
           Frame cframe = (Frame)PairFrame.nil;
           // A two-argument z112777 layout runs z113877; anything else drops to m13878.
           if ((tmp = m13876(layout, cframe, env, globals))!=KStream.theEmptyStream) {
               env = env.adjoin((Frame) tmp.getHead());
               return z113877(env, globals);
           } else if ((tmp = m13878(layout, (Frame)PairFrame.nil, env, globals))!=KStream.theEmptyStream) {
               env = env.adjoin((Frame) tmp.getHead());
               return (Flowable)Compound.nil;
           }
           else return Globals.FALSE;
       }
       /// <summary>
       /// Accepts any layout by returning the frame it receives.
       /// </summary>
       public Flowable m13878(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;}
       public Flowable z113877(Environment env, Globals globals) 
       { 
           env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13840).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
           // With layout (z112777 a b), this applies z112763 to (r z13847), where r comes from
           // z112779 on (a). The value b bound to m12774 does not enter this call.
           return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc,((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z13847).cross((InternalFunction) Compound.consFunc,Compound.nil)), null, globals);
       }
       public Flowable m13876(Sexp expr, Frame cframe, Environment env, Globals globals) {
           Sexp exp = WfeHelper.wfeFunctorCheckExpression(expr, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777);
           if (exp!=null) return z113875(((Compound)exp).cdr, cframe, env, globals);
           else return KStream.theEmptyStream;
       }
       public Flowable z113875(Compound exp, Frame cframe, Environment env, Globals globals) {
           // Like the other matchers, it binds the first argument to z112773 and the second to
           // m12774. Any length other than two gives the empty stream.
           if (exp.Length()==2) { 
               cframe = cframe.addBinding(new  Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,exp.car));
               exp = exp.cdr;
               cframe = cframe.addBinding(new  Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,exp.car));
               exp = exp.cdr;

               return cframe;}
           else return KStream.theEmptyStream;
         }
  }
}
