/*
 * Implements a callable closure that picks one of five rewrite clauses for a single expression and
 * returns what that clause builds. `apply` matches the incoming arguments against one pattern, and
 * `z171843` takes the head of the value bound under `z166705` and tries the clause matchers in a
 * fixed order. Each matcher checks a functor, then binds subterms into a frame and filters them
 * through guard expressions. It chains over the remaining argument list through `flatmap`
 * continuations that the runtime routes back into `call` by integer label. The first clause whose
 * match stream is not `KStream.theEmptyStream` has its first frame adjoined to the environment,
 * and its body runs in that environment.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
     
 /// <summary>
 /// Each method below is one step of a matcher chain, a guard filter, a guard expression, or a
 /// clause body, and each is reached only from `z171843` or through `call`.
 /// </summary>
 public class com_ms_dxmedia_Statics_compose:ClosureAtom{
 
 
 /// <summary>
 /// The environment is handed to `ClosureAtom`, and `apply` reads it back as `env` when matching
 /// its arguments.
 /// </summary>
 public com_ms_dxmedia_Statics_compose( Environment env): base(env){
 } 

 
 
 
 /// <summary>
 /// `exp` is not read here, so the result depends only on `args`, the closure's environment and
 /// `globals`.
 /// </summary>
 public  override Flowable apply(Compound args, Flowable exp, Globals globals){
 Environment matchEnv = null;
 // Binds the incoming argument list to the pattern variable `z166705` in a fresh environment built
 // on the closure's own `env`, and `z171843` reads that binding back.
 matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
 // The environment that matching produced, not the closure's field, becomes the lookup scope for
 // every clause below.
 return z171843(matchEnv,  globals
 );}


 
 
 
 
 /// <summary>
 /// Chooses a clause by trying five matchers in order against the same starting frame and runs the
 /// body of the first one that yields a non-empty stream, so clause order decides which body wins
 /// when several patterns fit.
 /// </summary>
 public Flowable z171843(Environment env, Globals globals){
 // Only the first value bound to `z166705` is examined, and any further values in that binding are
 // ignored.
 Sexp expr = ( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705)).getHead();
 Flowable frameresult = null;
 // Every clause starts matching from the empty frame, so bindings made by one failed clause never
 // leak into the next.
 Frame cframe = PairFrame.nil;
 
 // Clause one requires functor `m66754` with exactly three arguments, the first being an `m66778`
 // term of exactly two arguments, and guards on the second and third arguments using constant
 // `m71848`.
 if ((frameresult = m71858( expr,cframe, env,  globals)) != KStream.theEmptyStream) {
 // Only the head of the match stream is used, so when guards admit several frames, the first one
 // decides the bindings seen by the body.
 env = env.adjoin((Frame)frameresult.getHead());
 return z171859(env,  globals);}

 else if ((frameresult = z171871( expr,cframe, env,  globals)) != KStream.theEmptyStream) {
 env = env.adjoin((Frame)frameresult.getHead());
 // Clause two binds no values that its body uses: it just calls the function bound to `m66784`
 // with an empty argument list.
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);}

 else if ((frameresult = m71886( expr,cframe, env,  globals)) != KStream.theEmptyStream) {
 env = env.adjoin((Frame)frameresult.getHead());
 // `z171887` runs the clause-three body with the three-argument bindings now visible in `env`.
 return z171887(env,  globals);}

 else if ((frameresult = z171899( expr,cframe, env,  globals)) != KStream.theEmptyStream) {
 env = env.adjoin((Frame)frameresult.getHead());
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);}
else if ((frameresult = m71900( expr,PairFrame.nil, env,  globals)) != KStream.theEmptyStream) {
 env = env.adjoin((Frame)frameresult.getHead());
 // The default clause returns the empty compound, so `Globals.FALSE` is reached only if even this
 // clause yields the empty stream.
 return Compound.nil;}

else return Globals.FALSE;
 }
 


 
 
 
 /// <summary>
 /// Matches anything: it returns the given frame unchanged and adds no bindings.
 /// </summary>
 public Flowable m71900(Sexp expr, Frame cframe, Environment env, Globals globals){
 return cframe;
}

/// <summary>
/// Matcher for clause four: `WfeHelper.wfeFunctorCheckExpression` yields non-null only when the
/// head functor is `z166783`, and the argument list is then passed on; otherwise the match fails
/// with the empty stream.
/// </summary>
public Flowable z171899(Sexp exp,  Frame cframe, Environment env, Globals globals){
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)return 
m71898(((Compound)exp).cdr, cframe, env,  globals);
 return KStream.theEmptyStream;}


 /// <summary>
 /// First step of clause four's argument matching: it binds the first argument to `m67124`, filters
 /// it through guard `z171893`, and for each surviving frame continues with label 13 on the
 /// remaining arguments. An empty argument list fails at once.
 /// </summary>
 public Flowable m71898(Compound exp, Frame cframe, Environment env, Globals globals){
 if (exp!=Compound.nil) return 
(z171893(z171891(exp.car, cframe, env,  globals), env,  globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,13,new object[]{exp.cdr,env,globals})));
else return KStream.theEmptyStream;}


/// <summary>
/// Last step of clause four: it accepts exactly one remaining argument. For example, `(C)` binds
/// `z167125` to `C` and is guarded, while `()` or `(C D)` yields the empty stream.
/// </summary>
public Flowable z171889(Compound exp,  Frame cframe, Environment env, Globals globals){
 if (exp!=Compound.nil && exp.cdr==Compound.nil)return 
z171897(z171895(exp.car, cframe, env,  globals), env,  globals);
 return KStream.theEmptyStream;}


 
 
 
 /// <summary>
 /// Guard filter for the `z167125` binding in clause four. An empty match stays empty. Otherwise
 /// the guard is evaluated in `env` extended by the candidate frame, and the frame survives
 /// according to the guard's value.
 /// </summary>
 public Flowable z171897(Flowable matchresult, Environment env, Globals globals){
 if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 Flowable condResult = null;
 // The frame is adjoined before the guard is evaluated, because the guard reads the new binding
 // through `env.lookupVariable`.
 condResult = m71894(env.adjoin((Frame)matchresult),  globals);
 // An empty guard result rejects the frame. A single non-FALSE value keeps the frame once, and a
 // single FALSE rejects it. A multi-valued result is mapped through label 12, so each non-FALSE
 // value yields one copy of the frame; for example, results (FALSE, x, y) keep it twice.
 if(condResult==KStream.theEmptyStream)condResult=KStream.theEmptyStream;
 else if(condResult.isSingletonStream()){ if (condResult!=Globals.FALSE)condResult=matchresult; 
else condResult=KStream.theEmptyStream;}
 else{ condResult = condResult.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 12, new object[]{matchresult})); }
// The caller's `flatmap` treats an empty stream here as "no match" and anything else as frames to
// continue with.
return condResult;}
 
 
 /// <summary>
 /// Guard expression: calls the function bound to `m66744` with two arguments, the value of
 /// `z167125` and the result of calling `z166745` on the constant `m71876`.
 /// </summary>
 public Flowable m71894(Environment env, Globals globals){
 return 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((InternalFunction)Compound.consFunc, 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(
(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71876).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), null, globals);
 }

 
 
 
 /// <summary>
 /// Adds the binding of `z167125` to the given expression and returns the extended frame, which
 /// serves as a one-element match stream for the guard filter.
 /// </summary>
 public Flowable z171895(Sexp exp, Frame cframe, Environment env, Globals globals){
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,(Flowable)exp));
 return cframe;}

 
 
 
 /// <summary>
 /// Guard filter for the `m67124` binding in clause four; it uses the same three-way rule as
 /// `z171897` and continues multi-valued guards through label 11.
 /// </summary>
 public Flowable z171893(Flowable matchresult, Environment env, Globals globals){
 if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 Flowable condResult = null;
 condResult = m71890(env.adjoin((Frame)matchresult),  globals);
 if(condResult==KStream.theEmptyStream)condResult=KStream.theEmptyStream;
 else if(condResult.isSingletonStream()){ if (condResult!=Globals.FALSE)condResult=matchresult; 
else condResult=KStream.theEmptyStream;}
 else{ condResult = condResult.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 11, new object[]{matchresult})); }
return condResult;}
 
 
 /// <summary>
 /// Same guard shape as `m71894` but tests the `m67124` binding against `z166745` applied to
 /// `m71876`.
 /// </summary>
 public Flowable m71890(Environment env, Globals globals){
 return 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((InternalFunction)Compound.consFunc, 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(
(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71876).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), null, globals);
 }

 
 
 
 /// <summary>
 /// Binds `m67124` to the first argument of clause four.
 /// </summary>
 public Flowable z171891(Sexp exp, Frame cframe, Environment env, Globals globals){
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,(Flowable)exp));
 return cframe;}

 
 
 
 /// <summary>
 /// Body of clause three, run in an environment that holds `z166775`, `z166751`, `m67124` and
 /// `z167125`. Two calls run first for their effects, and then a result is built from nested calls.
 /// </summary>
 public Flowable z171887(Environment env, Globals globals){
// Calls the function bound to `m66816` on the value of `z166817`. Because `forceAllSolutions` is
// called and the result is dropped, this runs only for its effect and must finish before the
// result is built.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).forceAllSolutions();
// Calls `z171483` on `z166775`, the first argument of the inner two-argument term, again forcing
// every solution and discarding the result.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).forceAllSolutions();
 // Returns `m66766` applied to two arguments. The first starts from `z166821()` wrapped by
 // `m66732`, then passes through three nested `z166731` calls, each adding one constant (`m66822`,
 // `z166823`, then `m71888`). The second is `m66768` applied to `z166795(m67124)` and
 // `z166795(z167125)`.
 return 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,
(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc,
(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc,
(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71888).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc,
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), null, globals);}


 
 
 
 /// <summary>
 /// Matcher for clause three: the head functor must be `m66754`, and the argument list then goes to
 /// `z171885`.
 /// </summary>
 public Flowable m71886(Sexp exp, Frame cframe, Environment env, Globals globals){
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)return 
z171885(((Compound)exp).cdr, cframe, env,  globals);
 return KStream.theEmptyStream;}


 /// <summary>
 /// Matches the first argument with `m71874` (the two-argument `m66778` term), then continues
 /// through label 10 for each resulting frame. An empty argument list fails.
 /// </summary>
 public Flowable z171885(Compound exp, Frame cframe, Environment env, Globals globals){
 if (exp!=Compound.nil) return 
(m71874(exp.car, cframe, env,  globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,10,new object[]{exp.cdr,env,globals})));
else return KStream.theEmptyStream;}


 /// <summary>
 /// Second argument of clause three: it binds `m67124`, applies guard filter `m71880`, and
 /// continues through label 9 with whatever arguments remain.
 /// </summary>
 public Flowable m71872(Compound exp, Frame cframe, Environment env, Globals globals){
 if (exp!=Compound.nil) return 
(m71880(m71878(exp.car, cframe, env,  globals), env,  globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,9,new object[]{exp.cdr,env,globals})));
else return KStream.theEmptyStream;}


/// <summary>
/// Third and final argument of clause three: exactly one element must remain, so a list of any
/// other length fails.
/// </summary>
public Flowable z171875(Compound exp,  Frame cframe, Environment env, Globals globals){
 if (exp!=Compound.nil && exp.cdr==Compound.nil)return 
m71884(m71882(exp.car, cframe, env,  globals), env,  globals);
 return KStream.theEmptyStream;}


 
 
 
 /// <summary>
 /// Guard filter for the `z167125` binding of clause three; multi-valued guards continue through
 /// label 8.
 /// </summary>
 public Flowable m71884(Flowable matchresult, Environment env, Globals globals){
 if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 Flowable condResult = null;
 condResult = z171881(env.adjoin((Frame)matchresult),  globals);
 if(condResult==KStream.theEmptyStream)condResult=KStream.theEmptyStream;
 else if(condResult.isSingletonStream()){ if (condResult!=Globals.FALSE)condResult=matchresult; 
else condResult=KStream.theEmptyStream;}
 else{ condResult = condResult.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 8, new object[]{matchresult})); }
return condResult;}
 
 
 /// <summary>
 /// Guard expression for clause three's third argument, tested against `z166745` applied to
 /// `m71876`.
 /// </summary>
 public Flowable z171881(Environment env, Globals globals){
 return 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((InternalFunction)Compound.consFunc, 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(
(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71876).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), null, globals);
 }

 
 
 
 /// <summary>
 /// Binds `z167125` to clause three's third argument.
 /// </summary>
 public Flowable m71882(Sexp exp, Frame cframe, Environment env, Globals globals){
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,(Flowable)exp));
 return cframe;}

 
 
 
 /// <summary>
 /// Guard filter for the `m67124` binding of clause three; multi-valued guards continue through
 /// label 7.
 /// </summary>
 public Flowable m71880(Flowable matchresult, Environment env, Globals globals){
 if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 Flowable condResult = null;
 condResult = z171877(env.adjoin((Frame)matchresult),  globals);
 if(condResult==KStream.theEmptyStream)condResult=KStream.theEmptyStream;
 else if(condResult.isSingletonStream()){ if (condResult!=Globals.FALSE)condResult=matchresult; 
else condResult=KStream.theEmptyStream;}
 else{ condResult = condResult.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 7, new object[]{matchresult})); }
return condResult;}
 
 
 /// <summary>
 /// Guard expression for clause three's second argument, using the same constant `m71876`.
 /// </summary>
 public Flowable z171877(Environment env, Globals globals){
 return 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((InternalFunction)Compound.consFunc, 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(
(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71876).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), null, globals);
 }

 
 
 
 /// <summary>
 /// Binds `m67124` to clause three's second argument.
 /// </summary>
 public Flowable m71878(Sexp exp, Frame cframe, Environment env, Globals globals){
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,(Flowable)exp));
 return cframe;}

 
 
 
 /// <summary>
 /// Checks that the first argument of clause three has functor `m66778` before its own arguments
 /// are bound.
 /// </summary>
 public Flowable m71874(Sexp exp, Frame cframe, Environment env, Globals globals){
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)return 
z171873(((Compound)exp).cdr, cframe, env,  globals);
 return KStream.theEmptyStream;}


 /// <summary>
 /// Requires exactly two arguments. For example, `(p q)` binds `z166775` to `p` and `z166751` to
 /// `q`, while `(p)` or `(p q r)` yields the empty stream.
 /// </summary>
 public Flowable z171873(Compound exp, Frame cframe, Environment env, Globals globals){
 if(exp.Length()==2){cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775,(Flowable)exp.car));
 exp = exp.cdr;
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751,(Flowable)exp.car));
 exp = exp.cdr;
 return cframe;}
 return KStream.theEmptyStream;}


/// <summary>
/// Matcher for clause two: the head functor must be `z166783`, the same as clause four, but clause
/// two is tried first with guard constant `m71848`.
/// </summary>
public Flowable z171871(Sexp exp,  Frame cframe, Environment env, Globals globals){
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)return 
m71870(((Compound)exp).cdr, cframe, env,  globals);
 return KStream.theEmptyStream;}


 /// <summary>
 /// First argument of clause two: it binds `m67124`, filters with `z171865`, and continues through
 /// label 6.
 /// </summary>
 public Flowable m71870(Compound exp, Frame cframe, Environment env, Globals globals){
 if (exp!=Compound.nil) return 
(z171865(z171863(exp.car, cframe, env,  globals), env,  globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,6,new object[]{exp.cdr,env,globals})));
else return KStream.theEmptyStream;}


/// <summary>
/// Clause two's last step accepts exactly one remaining argument and binds it to `z167125` under
/// guard `z171869`.
/// </summary>
public Flowable z171861(Compound exp,  Frame cframe, Environment env, Globals globals){
 if (exp!=Compound.nil && exp.cdr==Compound.nil)return 
z171869(z171867(exp.car, cframe, env,  globals), env,  globals);
 return KStream.theEmptyStream;}


 
 
 
 /// <summary>
 /// Guard filter for clause two's `z167125` binding; multi-valued guards continue through label 5.
 /// </summary>
 public Flowable z171869(Flowable matchresult, Environment env, Globals globals){
 if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 Flowable condResult = null;
 condResult = m71866(env.adjoin((Frame)matchresult),  globals);
 if(condResult==KStream.theEmptyStream)condResult=KStream.theEmptyStream;
 else if(condResult.isSingletonStream()){ if (condResult!=Globals.FALSE)condResult=matchresult; 
else condResult=KStream.theEmptyStream;}
 else{ condResult = condResult.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 5, new object[]{matchresult})); }
return condResult;}
 
 
 /// <summary>
 /// Guard expression calling `m66744` on `z167125` and on `z166745` applied to `m71848`.
 /// </summary>
 public Flowable m71866(Environment env, Globals globals){
 return 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((InternalFunction)Compound.consFunc, 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(
(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71848).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), null, globals);
 }

 
 
 
 /// <summary>
 /// Binds `z167125` for clause two.
 /// </summary>
 public Flowable z171867(Sexp exp, Frame cframe, Environment env, Globals globals){
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,(Flowable)exp));
 return cframe;}

 
 
 
 /// <summary>
 /// Guard filter for clause two's `m67124` binding; multi-valued guards continue through label 4.
 /// </summary>
 public Flowable z171865(Flowable matchresult, Environment env, Globals globals){
 if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 Flowable condResult = null;
 condResult = m71862(env.adjoin((Frame)matchresult),  globals);
 if(condResult==KStream.theEmptyStream)condResult=KStream.theEmptyStream;
 else if(condResult.isSingletonStream()){ if (condResult!=Globals.FALSE)condResult=matchresult; 
else condResult=KStream.theEmptyStream;}
 else{ condResult = condResult.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 4, new object[]{matchresult})); }
return condResult;}
 
 
 /// <summary>
 /// Guard expression calling `m66744` on `m67124` and on `z166745` applied to `m71848`.
 /// </summary>
 public Flowable m71862(Environment env, Globals globals){
 return 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((InternalFunction)Compound.consFunc, 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(
(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71848).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), null, globals);
 }

 
 
 
 /// <summary>
 /// Binds `m67124` for clause two.
 /// </summary>
 public Flowable z171863(Sexp exp, Frame cframe, Environment env, Globals globals){
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,(Flowable)exp));
 return cframe;}

 
 
 
 /// <summary>
 /// Body of clause one. It matches `z171887` step for step except that the last constant passed to
 /// `z166731` is `m71860`.
 /// </summary>
 public Flowable z171859(Environment env, Globals globals){
// Runs `m66816` on `z166817` for its effect only, before anything else in the body.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).forceAllSolutions();
// Runs `z171483` on the `z166775` binding for its effect, forcing every solution.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).forceAllSolutions();
 // Builds the same nested result as clause three, with `m71860` as the outermost constant added by
 // `z166731`.
 return 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,
(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc,
(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc,
(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71860).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc,
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), null, globals);}


 
 
 
 /// <summary>
 /// Matcher for clause one: the head functor must be `m66754`, and it is tried before clause three,
 /// which has the same shape.
 /// </summary>
 public Flowable m71858(Sexp exp, Frame cframe, Environment env, Globals globals){
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)return 
z171857(((Compound)exp).cdr, cframe, env,  globals);
 return KStream.theEmptyStream;}


 /// <summary>
 /// Matches the first argument with `m71846` and continues through label 3 for each frame it
 /// yields.
 /// </summary>
 public Flowable z171857(Compound exp, Frame cframe, Environment env, Globals globals){
 if (exp!=Compound.nil) return 
(m71846(exp.car, cframe, env,  globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,3,new object[]{exp.cdr,env,globals})));
else return KStream.theEmptyStream;}


 /// <summary>
 /// Second argument of clause one: it binds `m67124`, filters with `m71852`, and continues through
 /// label 2.
 /// </summary>
 public Flowable m71844(Compound exp, Frame cframe, Environment env, Globals globals){
 if (exp!=Compound.nil) return 
(m71852(m71850(exp.car, cframe, env,  globals), env,  globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,2,new object[]{exp.cdr,env,globals})));
else return KStream.theEmptyStream;}


/// <summary>
/// Third argument of clause one: exactly one element must remain, guarded by `m71856`.
/// </summary>
public Flowable z171847(Compound exp,  Frame cframe, Environment env, Globals globals){
 if (exp!=Compound.nil && exp.cdr==Compound.nil)return 
m71856(m71854(exp.car, cframe, env,  globals), env,  globals);
 return KStream.theEmptyStream;}


 
 
 
 /// <summary>
 /// Guard filter for clause one's `z167125` binding; multi-valued guards continue through label 1.
 /// </summary>
 public Flowable m71856(Flowable matchresult, Environment env, Globals globals){
 if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 Flowable condResult = null;
 condResult = z171853(env.adjoin((Frame)matchresult),  globals);
 if(condResult==KStream.theEmptyStream)condResult=KStream.theEmptyStream;
 else if(condResult.isSingletonStream()){ if (condResult!=Globals.FALSE)condResult=matchresult; 
else condResult=KStream.theEmptyStream;}
 else{ condResult = condResult.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[]{matchresult})); }
return condResult;}
 
 
 /// <summary>
 /// Guard expression testing `z167125` against `z166745` applied to `m71848`.
 /// </summary>
 public Flowable z171853(Environment env, Globals globals){
 return 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross((InternalFunction)Compound.consFunc, 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(
(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71848).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), null, globals);
 }

 
 
 
 /// <summary>
 /// Binds `z167125` for clause one.
 /// </summary>
 public Flowable m71854(Sexp exp, Frame cframe, Environment env, Globals globals){
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,(Flowable)exp));
 return cframe;}

 
 
 
 /// <summary>
 /// Guard filter for clause one's `m67124` binding; multi-valued guards continue through label 0.
 /// </summary>
 public Flowable m71852(Flowable matchresult, Environment env, Globals globals){
 if(matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
 Flowable condResult = null;
 condResult = z171849(env.adjoin((Frame)matchresult),  globals);
 if(condResult==KStream.theEmptyStream)condResult=KStream.theEmptyStream;
 else if(condResult.isSingletonStream()){ if (condResult!=Globals.FALSE)condResult=matchresult; 
else condResult=KStream.theEmptyStream;}
 else{ condResult = condResult.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[]{matchresult})); }
return condResult;}
 
 
 /// <summary>
 /// Guard expression testing `m67124` against `z166745` applied to `m71848`.
 /// </summary>
 public Flowable z171849(Environment env, Globals globals){
 return 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross((InternalFunction)Compound.consFunc, 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(
(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71848).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)), null, globals);
 }

 
 
 
 /// <summary>
 /// Binds `m67124` for clause one.
 /// </summary>
 public Flowable m71850(Sexp exp, Frame cframe, Environment env, Globals globals){
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,(Flowable)exp));
 return cframe;}

 
 
 
 /// <summary>
 /// Checks that the first argument of clause one has functor `m66778`.
 /// </summary>
 public Flowable m71846(Sexp exp, Frame cframe, Environment env, Globals globals){
 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)return 
z171845(((Compound)exp).cdr, cframe, env,  globals);
 return KStream.theEmptyStream;}


 /// <summary>
 /// Binds the two arguments of the inner `m66778` term to `z166775` and `z166751`, and fails on any
 /// other count.
 /// </summary>
 public Flowable z171845(Compound exp, Frame cframe, Environment env, Globals globals){
 if(exp.Length()==2){cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775,(Flowable)exp.car));
 exp = exp.cdr;
 cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751,(Flowable)exp.car));
 exp = exp.cdr;
 return cframe;}
 return KStream.theEmptyStream;}


 
 
 /// <summary>
 /// Continuation dispatcher that the runtime calls back with the label given to each
 /// `GenericInternalFunction`. `state` holds what was captured when the continuation was created,
 /// and `arg` holds one element of the stream being flat-mapped.
 /// </summary>
 public override Flowable call(int label, object[] state, Sexp arg)
 {
 Flowable result = null;
 // Labels 0, 1, 4, 5, 7, 8, 11 and 12 are guard continuations: `state[0]` is the candidate frame,
 // which is kept for a non-FALSE guard value and dropped for FALSE. The other labels resume
 // argument matching, with `arg` as the frame built so far and `state` holding the remaining
 // arguments, environment and globals.
 switch (label) {
 case 0:
 {
 if (arg != Globals.FALSE)
 result=(Flowable)state[0];
 else
return KStream.theEmptyStream;
 break; }case 1:
 {
 if (arg != Globals.FALSE)
 result=(Flowable)state[0];
 else
return KStream.theEmptyStream;
 break; }case 2:
 {
 // Label 2 resumes clause one at its third argument.
 result = z171847((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
 break; }case 3:
 {
 // Label 3 resumes clause one at its second argument, after the inner two-argument term has
 // matched.
 result = m71844((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
 break; }case 4:
 {
 if (arg != Globals.FALSE)
 result=(Flowable)state[0];
 else
return KStream.theEmptyStream;
 break; }case 5:
 {
 if (arg != Globals.FALSE)
 result=(Flowable)state[0];
 else
return KStream.theEmptyStream;
 break; }case 6:
 {
 // Label 6 resumes clause two at its final argument.
 result = z171861((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
 break; }case 7:
 {
 if (arg != Globals.FALSE)
 result=(Flowable)state[0];
 else
return KStream.theEmptyStream;
 break; }case 8:
 {
 if (arg != Globals.FALSE)
 result=(Flowable)state[0];
 else
return KStream.theEmptyStream;
 break; }case 9:
 {
 // Label 9 resumes clause three at its third argument.
 result = z171875((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
 break; }case 10:
 {
 // Label 10 resumes clause three at its second argument.
 result = m71872((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
 break; }case 11:
 {
 if (arg != Globals.FALSE)
 result=(Flowable)state[0];
 else
return KStream.theEmptyStream;
 break; }case 12:
 {
 if (arg != Globals.FALSE)
 result=(Flowable)state[0];
 else
return KStream.theEmptyStream;
 break; }case 13:
 {
 // Label 13 resumes clause four at its final argument.
 result = z171889((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
 break; }}
 // An unknown label leaves `result` null, so only the labels created in this class are expected
 // here.
 return result;
 }

 
 
}}
