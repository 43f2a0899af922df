/*
 * Implements a callable closure that matches its arguments against a pattern, inspects the head of
 * the value that match binds, and then either evaluates a fixed chain of calls or returns a
 * fallback value. apply binds the arguments and z14241 chooses a case. m4246, z14245, m4244,
 * z14243 and m4242 break the head down into a frame of bindings, and z14247 evaluates the call
 * chain in the environment extended by that frame. Match results travel as Flowable streams, where
 * KStream.theEmptyStream means no match, and call lets flatmap re-enter this object to finish a
 * match.
 */
namespace Zenletia.JLCA.Maps
{

    /// <summary>
    /// Closure atom whose behaviour lies entirely in apply; the env passed to the constructor is
    /// held by the base class and serves as the outer scope for argument matching in apply.
    /// </summary>
    public class com_ms_win32_RGBQUAD_getGreen : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public com_ms_win32_RGBQUAD_getGreen(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
        {	
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable	exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv;
            // mmpat binds the pattern variables of m8 to the parts of args; z14241 reads m8 back
            // from this environment, so the pattern and that lookup must use the same symbol.
            matchEnv = 
            Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);

            return z14241(matchEnv, globals);
        }

        /// <summary>
        /// Picks between two cases based on the head of the value bound to m8; the fallback z14249
        /// is tried only if the full structural match in m4246 yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14241(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head;
            // getHead takes the first element of the looked-up value, so only that element is
            // inspected by the matchers below.
            head = 
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();

Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
 
// Matching starts from the empty frame, and each successful stage adds bindings to it.
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
frame = 
Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// A non-empty result carries the finished frame as its head; adjoining it makes m26, z127 and
// z11913 visible to the lookups in z14247.
if ((result = m4246(head, frame, env, globals)) != 
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
    env = 
    env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
return 
z14247(env, 
globals);  
}   else     if ((result = z14249(head, 
Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != 
Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
    // z14249 does no matching and hands back the frame it receives, so this branch is taken when
    // the first case fails and that empty frame differs from theEmptyStream; it returns
    // Compound.nil without evaluating anything.
    env = 
    env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
return 
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;  
} 
		// Reached only when both the structural match and the fallback produce theEmptyStream.
		return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;

        }  

        /// <summary>
        /// Fallback matcher: returns cframe as given, without examining expr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14249(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        return 
        cframe; 
        } 

        /// <summary>
        /// Runs the body once the frame from m4246 has been adjoined. The three calls run in order:
        /// the first two are forced to completion with forceAllSolutions and their results are
        /// discarded, so only their effects count; the third builds the returned value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14247(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        // Calls z113 with a one-element argument list holding the value of m4220; cross with
        // consFunc and nil is how each argument list in this method is built.
        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply
        (
        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4220).cross
        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,   
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,null,  globals).forceAllSolutions();

        // Calls m4234 with the value bound to m26, which is the first argument taken from the
        // inner two-element form by z14243.
        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4234).apply
        (
        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross
        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,   
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,null,  globals).forceAllSolutions();

        // Returns z1235 applied to two arguments. The first is m16 applied to the list (z117
        // applied to the result of calling m18 with no arguments, the constant xxxxx.m4248). The
        // second is m236 applied to m32 applied to the value bound to z11913, the last element
        // taken by m4242.
        return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply
        (
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply
            (
                env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply
                (
                    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                ,null,  globals).cross
                (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m4248).cross
                (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            ,null,  globals).cross
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply
                (
                    env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply
                    (
                        env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11913).cross
                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    ,null,  globals).cross
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                ,null,  globals).cross
                (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
,null,  globals);

        }

        /// <summary>
        /// First stage of the structural match: the expression must be a compound whose functor is
        /// m232, and wfeFunctorCheckExpression yields null otherwise. The argument list (the cdr)
        /// then goes to z14245.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4246(
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound matched;
            if ((matched = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null) 
            {
                return 
                z14245(matched.cdr, cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }       
        } 

        /// <summary>
        /// Matches the argument list of the m232 form. Its first element must pass m4244, and
        /// flatmap continues with each frame m4244 produces, passing the rest of the list to m4242
        /// through call. An empty list fails at once. Example: for (m232 (m30 a b) c), m4244 gets
        /// (m30 a b) and m4242 gets (c).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14245(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != 
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
            {
                return 
                m4244(exp.car, cframe, env, globals).flatmap
                (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
this, 0, new object[]{
                exp.cdr, 
                env, 
                globals}));
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }       
        }

        /// <summary>
        /// Final stage: the remaining arguments must be exactly one element, which is bound to
        /// z11913 in the frame built so far. Example: (c) binds z11913 to c, while () or (c d)
        /// yields theEmptyStream, so an m232 form must have exactly two arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4242(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != 
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && 
            exp.cdr == 
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
            {
                // exp.car is cast to Flowable for the binding; an element that is not a Flowable
                // throws InvalidCastException.
                cframe = 
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11913,
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return 
                cframe;
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 		
        } 

        /// <summary>
        /// Second stage: the first argument of the m232 form must itself have functor m30; its
        /// arguments go to z14243.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4244(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound matched;
            if ((matched = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) 
            {
                return 
                z14243(matched.cdr, cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }       
        } 

        /// <summary>
        /// Requires exactly two arguments: the first is bound to m26 and the second to z127, both
        /// added to cframe in that order. Example: (a b) gives m26=a and z127=b; (a) or (a b c)
        /// yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14243(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = 
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // Advancing exp lets the second binding read the next element through car.
                exp = 
                exp.cdr;
                
                cframe = 
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = 
                exp.cdr;
                
                return 
                cframe;
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 		
        } 

        /// <summary>
        /// Continuation dispatcher for the flatmap in z14245. Label 0 resumes the match: the frame
        /// produced by m4244 arrives as arg, and the saved cdr, env and globals come from state.
        /// Any other label leaves r null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(        
            int    label, 
            object[] state, 
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)  		
        {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
                switch (label) 
                {
                    case 0: 
                    {
               r = 
               m4242(
              (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
              (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, 
              (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
              (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    }
                    break;
                }
                return r;
        } 

    } 

} 
