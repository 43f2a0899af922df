/*
 * Rewrites one argument form into a new expression by testing it against several structural
 * patterns in a fixed order. apply matches the argument list against the pattern in m13096, and
 * m17632 tests the bound form against five matchers in turn. For the first matcher that yields a
 * non-empty stream of frames, its first frame is adjoined to the environment, and the names it
 * bound feed nested calls to closures looked up there. Matchers for m13122 forms check the first
 * argument, then continue on the remaining arguments through flatmap and call, which carries the
 * rest of the list, the environment and the globals in a state array.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// A closure atom whose environment comes from the constructor through base; that stored env is
    /// what apply matches against.
    /// </summary>
    public class com_ms_com_SafeArray_getDouble : ClosureAtom
    {
        public com_ms_com_SafeArray_getDouble(Environment env)
            : base(env)
        {
        }
        /// <summary>
        /// The exp parameter is not read. The arguments are matched against the m13096 pattern, and
        /// the environment this produces is handed to m17632.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matched = null;
            matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);
            return(m17632(matched, globals));
        }
        /// <summary>
        /// Order matters because both the m13122 and the z113167 functors appear with two arities,
        /// told apart only by the argument-count checks inside the matchers. For example, (m13122
        /// (z113161 a b) c d) takes the first branch, while (m13122 (z113161 a b) c) fails its
        /// two-remaining-arguments check and reaches the third.
        /// </summary>
        public Flowable m17632(Environment env, Globals globals)
        {
            // getHead takes the first element of what the pattern match in apply bound to m13096;
            // that element is the form being dispatched on.
            Sexp expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
            Flowable match = null;
            Frame frame = PairFrame.nil;
            // Each matcher returns KStream.theEmptyStream on failure, so a reference comparison
            // against it decides whether a branch applies.
            if ((match=z117637(expression,frame,env,globals))!=KStream.theEmptyStream)
                {
                // Only the first frame of the match stream is used. Adjoining it makes m13158,
                // m13108, z113109 and m13110 visible to the lookups below.
                env=env.adjoin(match.getHead());
                // Calls z113127 on a two-element list. The first element is m17638 called with no
                // arguments. The second is m13124 over two results: m13164 over z113129 of m13158
                // followed by m16828, and m13126 over z113129 of z113109 and z113129 of m13110.
                // Each argument list is built right to left with cross and Compound.consFunc onto
                // Compound.nil.
                return(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113127).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m17638).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals));
                }
            else if ((match=m17640(expression,frame,env,globals))!=KStream.theEmptyStream)
                {
                // Reached for a z113167 form with exactly two arguments, which m17640 binds to
                // z113109 and m13110.
                env=env.adjoin(match.getHead());
                // Calls m13168 on six elements: Globals.FALSE, z113169 over calls to m13170 and
                // m13264, m16828, m13172 over two z113173 calls, m16828 again, and m13100 applied
                // to m4976. The two z113173 calls differ only in the bound value given to
                // MUtils.theexecuting: z113109 first, then m13110. Each is paired with a
                // one-element Compound holding m13176.
                return(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13264).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13190).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13190).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)))))),null,globals));
                }
            else if ((match=z117645(expression,frame,env,globals))!=KStream.theEmptyStream)
                {
                // Reached for an m13122 form whose first argument is a two-argument z113161 form
                // and which has exactly one further argument, bound to m13132.
                env=env.adjoin(match.getHead());
                // Same shape as the first branch, except that m13126 receives a one-element list,
                // z113129 of m13132, instead of two entries.
                return(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113127).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m17638).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals));
                }
            else if ((match=z117647(expression,frame,env,globals))!=KStream.theEmptyStream)
                {
                // Reached for a z113167 form with exactly one argument; the two-argument form was
                // already taken by the second branch.
                env=env.adjoin(match.getHead());
                // The result is z113205 called with Compound.nil as its argument list.
                return(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113205).apply(Compound.nil,null,globals));
                }
            else if ((match=m17648(expression,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
                {
                // m17648 returns the frame it is given, PairFrame.nil, without looking at the
                // expression, and this branch yields Compound.nil.
                env=env.adjoin(match.getHead());
                return(Compound.nil);
                }
            return(Globals.FALSE);
        }
        /// <summary>
        /// Ignores expr, env and globals and returns cframe unchanged.
        /// </summary>
        public Flowable m17648(Sexp expr,Frame cframe,Environment env,Globals globals){
            return(cframe);
        }
        /// <summary>
        /// wfeFunctorCheckExpression yields null unless the form's functor is z113167; on success,
        /// the argument list (the cdr) goes to m17646.
        /// </summary>
        public  Flowable z117647(Sexp exp,Frame cframe,Environment env,Globals globals){
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167))!=null)
                return(m17646(((Compound)exp).cdr,cframe,env,globals));
            return(KStream.theEmptyStream);
        }
        /// <summary>
        /// Succeeds only for a list of exactly one element, binding it to m13132. An empty list, or
        /// one with two or more elements, gives the empty stream.
        /// </summary>
        public Flowable m17646(Compound exp,Frame cframe,Environment env,Globals globals){
            if (exp!=Compound.nil && exp.cdr==Compound.nil)
                {
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132,(Flowable)exp.car));
                return(cframe);
                }
            return(KStream.theEmptyStream);
        }
        /// <summary>
        /// Like z117637, this matches an m13122 form, but it continues through m17644, whose
        /// continuation expects one remaining argument rather than two.
        /// </summary>
        public  Flowable z117645(Sexp exp,Frame cframe,Environment env,Globals globals){
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122))!=null)
                return(m17644(((Compound)exp).cdr,cframe,env,globals));
            return(KStream.theEmptyStream);
        }
        /// <summary>
        /// An empty argument list fails at once, since there is no first argument to match.
        /// </summary>
        public Flowable m17644(Compound exp,Frame cframe,Environment env,Globals globals){
            if (exp!=Compound.nil)
                {
                Flowable frames = z117643(exp.car,cframe,env,globals);
                // For each frame z117643 produces, flatmap calls back into call with label 1, so
                // z117641 checks the remaining arguments on top of that frame.
                return(frames.flatmap(new GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals})));
                }
            return(KStream.theEmptyStream);
        }
        /// <summary>
        /// Continuation for label 1. The arguments after the first must number exactly one, and
        /// that one is bound to m13132 in the frame from the first-argument match.
        /// </summary>
        public  Flowable z117641(Compound exp,Frame cframe,Environment env,Globals globals){
            if (exp!=Compound.nil && exp.cdr==Compound.nil)
                {
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132,(Flowable)exp.car));
                return(cframe);
                }
            return(KStream.theEmptyStream);
        }
        /// <summary>
        /// Matches a z113161 form and passes its arguments to m17642.
        /// </summary>
        public  Flowable z117643(Sexp exp,Frame cframe,Environment env,Globals globals){
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161))!=null)
                return(m17642(((Compound)exp).cdr,cframe,env,globals));
            return(KStream.theEmptyStream);
        }
        public Flowable m17642(Compound exp,Frame cframe,Environment env,Globals globals){
            // Length()==2 guarantees that exp.cdr is non-nil, so the second car read is in range;
            // a z113161 form with one or three arguments fails here.
            if (exp.Length()==2)
                {
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158,(Flowable)exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108,(Flowable)exp.car));
                exp=exp.cdr;
                return(cframe);
                }
            return(KStream.theEmptyStream);
        }
        /// <summary>
        /// Matches a z113167 form whose arguments z117639 then requires to number exactly two.
        /// </summary>
        public Flowable m17640(Sexp exp,Frame cframe,Environment env,Globals globals){
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167))!=null)
                return(z117639(((Compound)exp).cdr,cframe,env,globals));
            return(KStream.theEmptyStream);
        }
        /// <summary>
        /// Binds the first argument to z113109 and the second to m13110, returning the extended
        /// frame as the single result.
        /// </summary>
        public  Flowable z117639(Compound exp,Frame cframe,Environment env,Globals globals){
            if (exp.Length()==2)
                {
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109,(Flowable)exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110,(Flowable)exp.car));
                exp=exp.cdr;
                return(cframe);
                }
            return(KStream.theEmptyStream);
        }
        /// <summary>
        /// Matches an m13122 form for the first branch and passes its argument list to m17636.
        /// </summary>
        public Flowable z117637(Sexp exp,Frame cframe,Environment env,Globals globals){
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122))!=null)
                return(m17636(((Compound)exp).cdr,cframe,env,globals));
            return(KStream.theEmptyStream);
        }
        public Flowable m17636(Compound exp,Frame cframe,Environment env,Globals globals){
            if (exp!=Compound.nil)
                {
                Flowable frames = z117635(exp.car,cframe,env,globals);
                // Label 0 routes each frame from z117635 into z117633, which needs exactly two
                // remaining arguments. For (m13122 (z113161 a b) c d), the frame holding m13158=a
                // and m13108=b gains z113109=c and m13110=d.
                return(frames.flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals})));
                }
            return(KStream.theEmptyStream);
        }
        /// <summary>
        /// Continuation for label 0. The frame arrives as call's arg, so the bindings added here
        /// extend those from the first-argument match.
        /// </summary>
        public  Flowable z117633(Compound exp,Frame cframe,Environment env,Globals globals){
            if (exp.Length()==2)
                {
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109,(Flowable)exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110,(Flowable)exp.car));
                exp=exp.cdr;
                return(cframe);
                }
            return(KStream.theEmptyStream);
        }
        /// <summary>
        /// Matches a z113161 form and passes its arguments to m17634.
        /// </summary>
        public  Flowable z117635(Sexp exp,Frame cframe,Environment env,Globals globals){
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161))!=null)
                return(m17634(((Compound)exp).cdr,cframe,env,globals));
            return(KStream.theEmptyStream);
        }
        public Flowable m17634(Compound exp,Frame cframe,Environment env,Globals globals){
            // Requires exactly two arguments, binding them to m13158 and m13108; any other count
            // gives the empty stream.
            if (exp.Length()==2)
                {
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158,(Flowable)exp.car));
                exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108,(Flowable)exp.car));
                exp=exp.cdr;
                return(cframe);
                }
            return(KStream.theEmptyStream);
        }
        
        /// <summary>
        /// Dispatches the continuations created in m17636 (label 0) and m17644 (label 1). state
        /// holds the remaining Compound, the Environment and the Globals in the order they were
        /// packed. arg is the frame from the first-argument match. Any other label leaves result
        /// null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
        	Flowable result = null;
        	switch(label)
        	{
        	case 0:
        		result = z117633((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        		break;
        	case 1:
        		result = z117641((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        		break;
        	}
        	return result;
        }
    }
}
