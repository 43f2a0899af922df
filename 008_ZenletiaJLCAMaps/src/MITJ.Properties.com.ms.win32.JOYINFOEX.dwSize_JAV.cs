/*
 * Dispatches a closure call on the shape of its argument. apply builds an environment with
 * MUtils.mmpat, and evaluate takes the head of Symbols.m5224 from it. A term with functor
 * Symbols.m5258 and exactly two arguments has them bound to Symbols.z15255 and Symbols.z15241, and
 * applyAttributeRule builds the result with Literals.m6418. Any other term yields Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx;
using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_JOYINFOEX_dwSize : ClosureAtom
    {
        public com_ms_win32_JOYINFOEX_dwSize(Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment localEnv = null;
            localEnv = MUtils.mmpat(Symbols.m5224, args, env);		
			return evaluate(localEnv, globals);
        }

        public Flowable evaluate(Environment env, Globals globals)
        {
            Sexp arg = env.lookupVariable(Symbols.m5224).getHead();//function parameter in object applying
            Flowable argEval;
            Frame initialFrame = PairFrame.nil;//inicial empty frame to start matching the arguments of the object being applied




			// This is tried first because matchAny below accepts any argument.
			if((argEval=matchAttributePattern(arg, initialFrame, env, globals))!=KStream.theEmptyStream		){
				env=env.adjoin((Frame)argEval.getHead());//extends the environment with the matched arguments of the object being applied				
				return applyAttributeRule(env, globals);
			}


			// matchAny returns the PairFrame.nil it is given, so adjoin adds no bindings here;
			// Globals.FALSE follows only if that frame equals the empty stream.
			if((argEval=matchAny(arg, PairFrame.nil, env, globals))!=KStream.theEmptyStream		){
				env=env.adjoin((Frame)argEval.getHead());//extends the environment with the matched arguments of the object being applied				
				return Compound.nil;
			}





            return Globals.FALSE;
        }

        public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable applyAttributeRule (Environment env, Globals globals)
        {
            // Applies Symbols.z15229 to the one-element list holding the value of z17177;
            // forceAllSolutions runs every solution and the stream is dropped, so this acts only
            // through its effects, before the result is built.
            env.lookupVariable(Symbols.z15229).apply(env.lookupVariable(Symbols.z17177).cross(Compound.consFunc,Compound.nil),null, globals).forceAllSolutions();
            // The first matched argument goes through Symbols.m5260; that result and
            // Literals.m6418 form the two-element list passed to Symbols.z15231, whose result is
            // returned.
            return env.lookupVariable(Symbols.z15231).apply(env.lookupVariable(Symbols.m5260).apply(env.lookupVariable(Symbols.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Literals.m6418.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        //  matchAttributePattern checks the functor and binds its two arguments
        public Flowable matchAttributePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {			
			// Null means the functor is not Symbols.m5258; otherwise the argument list (cdr) is
			// bound, e.g. (m5258 x y) passes (x y).
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m5258))!=null)return bindAttributeArguments(((Compound)exp).cdr, cframe, env, globals);			
			return KStream.theEmptyStream;			

        }
        public Flowable bindAttributeArguments(Compound exp, Frame cframe,  Environment env, Globals globals)
        {			
			// For (x y) the frame gets z15255 = x, then z15241 = y; (x) or (x y z) gives the empty
			// stream, so evaluate falls through to matchAny.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(Symbols.z15255,(Flowable)exp.car));
				exp=exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z15241,(Flowable)exp.car));
				exp=exp.cdr;
				return (cframe);
			}
			return KStream.theEmptyStream;
        }
        
    }
}
