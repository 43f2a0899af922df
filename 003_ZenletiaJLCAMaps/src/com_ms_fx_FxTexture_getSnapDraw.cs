/*
 * Matches the arguments against the pattern xxxx.m8 and dispatches on the bound term's shape,
 * trying three matcher chains in turn. Each chain returns a frame of bindings on success or
 * KStream.theEmptyStream on failure. A z131 term holding one m24 term with two arguments returns
 * the variable z11815. A bare m34 term invokes the closure bound to z135 with no arguments, and
 * anything else returns Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx;

namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_fx_FxTexture_getSnapDraw : ClosureAtom
	{
		public com_ms_fx_FxTexture_getSnapDraw(Environment env) : base(env)
		{
		}
		/// <summary>
		/// The environment produced here by MUtils.mmpat is where z13063 finds the value of
		/// xxxx.m8.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
            Environment matchEnv = null;
            
            matchEnv = MUtils.mmpat(xxxx.m8, args, env);
            return z13063(matchEnv, globals);

		}
		public Flowable z13063(Environment env, Globals globals)
		{
            Sexp xxxxm8 = env.lookupVariable(xxxx.m8).getHead();

            Flowable loren = null;
            Frame aframe = PairFrame.nil;

            // The first matcher that returns something other than the empty stream chooses the
            // branch, so z131 takes priority over m34, and both take priority over the catch-all.
            if ((loren = z13067(xxxxm8, aframe, env, globals))!=KStream.theEmptyStream) { 
                // The frame taken from the matcher result is layered onto the environment, so its
                // bindings resolve in the lookup that follows.
                env = env.adjoin((Frame)loren.getHead()); 	
                return env.lookupVariable(xxxx.z11815);
            }
            else if ((loren = z13069(xxxxm8, aframe, env, globals))!=KStream.theEmptyStream) { 
                env = env.adjoin((Frame)loren.getHead()); 	
                return env.lookupVariable(xxxx.z135).apply(Compound.nil, null, globals);
            }
            else if ((loren = m3070(xxxxm8, PairFrame.nil, env, globals))!=KStream.theEmptyStream) { 
                env = env.adjoin((Frame)loren.getHead()); 	
                return Compound.nil; 
            }
            else 
                return Globals.FALSE;
		}
        public Flowable m3070(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable z13069(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The functor must be m34, and m3068 accepts it only with no arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m34))!=null)
                return m3068(((Compound)exp).cdr, cframe, env, globals);
                
            else
                return KStream.theEmptyStream;
        }
        public Flowable m3068(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            
            if (exp==Compound.nil)
				return cframe;
			else
                return KStream.theEmptyStream;

        } 
        public Flowable z13067(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z131))!=null)
                return m3066(((Compound)exp).cdr, cframe, env, globals);
                
            else
                return KStream.theEmptyStream;
        }
        public Flowable m3066(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A single argument is required under z131; for example, z131(m24(a, b)) forwards
            // m24(a, b), while any other count fails.
            if (exp!=Compound.nil && exp.cdr==Compound.nil) 
                return z13065(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable z13065(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m24))!=null)
                return m3064(((Compound)exp).cdr, cframe, env, globals);
                
            else
                return KStream.theEmptyStream;
        }
        public Flowable m3064(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Binding is positional: m24(a, b) gives m20 the value a and z121 the value b. A list
            // of any length other than two produces no frame.
            if (exp.Length()==2)
			{ 
				cframe = cframe.addBinding(new Binding(xxxx.m20, (Flowable)exp.car)); 
				exp = exp.cdr; 
				cframe = cframe.addBinding(new Binding(xxxx.z121, (Flowable)exp.car)); 
				exp = exp.cdr; 
			return cframe; 
			}
			else 
                return KStream.theEmptyStream;

        } 
	}
}
