/*
 * These are pattern-rule steps for a stream-based matcher. Binders store an expression in a frame
 * under a pattern variable. Guards evaluate a condition in the environment adjoined with that
 * frame and keep the frame only when the condition holds. List steps match and guard the head of
 * an argument list, then pass the tail, env and globals to a numbered GenericInternalFunction
 * continuation. The empty stream means "no match", and a frame is itself returned as a one-result
 * Flowable, so every step composes through flatmap.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using parser = Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	public partial class com_ms_dxmedia_StaticsBase_bSpline:ClosureAtom
	{
		/// <summary>
		/// Condition evaluation that reads z177901, the variable m78082 binds, so it must run in an
		/// environment that already holds that binding.
		/// </summary>
		public Flowable z178081(Environment env, Globals globals)
		{
			// Applies the function bound to m77880 to a two-element list: the value of z177901,
			// and the result of applying m77888 to the list formed by (z177889 applied to the
			// one-element list of m67160) and the constant m392; cross with consFunc and nil
			// builds each list from head and tail.
			return ((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880)).apply(((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177901)).cross(Compound.consFunc,((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888)).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binding a bare pattern variable never fails; the extended frame becomes the single match
		/// result.
		/// </summary>
		public Flowable m78082(Sexp exp,Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177901,exp));
			return cframe;
		}

		/// <summary>
		/// Guard step: keeps matchresult when m78076, evaluated under the bindings it carries,
		/// holds.
		/// </summary>
		public Flowable z178079(Flowable matchresult, Environment env, Globals globals)
		{
			// Earlier failure propagates without evaluating the condition.
			if(matchresult==KStream.theEmptyStream){
				return KStream.theEmptyStream;
			}
			Flowable flag = null;
			// Adjoining the frame makes the pattern variables bound so far visible to the
			// condition.
			flag=m78076(env.adjoin((Frame)matchresult),globals);
			if (flag == KStream.theEmptyStream) {
				flag = KStream.theEmptyStream;
			}
			else if (flag.isSingletonStream())
			{
				// Reference comparison with Globals.FALSE: any other single value, nil included,
				// counts as success and yields the original frame rather than the condition's
				// value.
				if (flag != Globals.FALSE)
				{
					flag = matchresult;
				}
				else
				{
					flag = KStream.theEmptyStream;
				}
			}
			else
			{
				// A condition with several results is handled per element by continuation 59,
				// which receives the original matchresult.
				flag = flag.flatmap(new GenericInternalFunction(this, 59, new System.Object[] { matchresult}));
			}
			return flag;
		}
		/// <summary>
		/// Same shape as z178081 but reads z177895, which z178077 binds.
		/// </summary>
		public Flowable m78076(Environment env, Globals globals)
		{
			return ((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880)).apply(((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177895)).cross(Compound.consFunc,((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888)).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m71278).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
		}

		public Flowable z178077(Sexp exp,Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177895,exp));
			return cframe;
		}

		/// <summary>
		/// Same guard pattern as z178079, using condition z178071 and continuation 58.
		/// </summary>
		public Flowable m78074(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult==KStream.theEmptyStream){
				return KStream.theEmptyStream;
			}
			Flowable flag = null;
			flag=z178071(env.adjoin((Frame)matchresult),globals);
			if (flag == KStream.theEmptyStream) {
				flag = KStream.theEmptyStream;
			}
			else if (flag.isSingletonStream())
			{
				if (flag != Globals.FALSE)
				{
					flag = matchresult;
				}
				else
				{
					flag = KStream.theEmptyStream;
				}
			}
			else
			{
				flag = flag.flatmap(new GenericInternalFunction(this, 58, new System.Object[] { matchresult}));
			}
			return flag;
		}
		/// <summary>
		/// Reads z177887, bound by m78072.
		/// </summary>
		public Flowable z178071(Environment env, Globals globals)
		{
			return ((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880)).apply(((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177887)).cross(Compound.consFunc,((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888)).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
		}

		public Flowable m78072(Sexp exp,Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177887,exp));
			return cframe;
		}

		/// <summary>
		/// Same guard pattern, using condition m78066 and continuation 57.
		/// </summary>
		public Flowable z178069(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult==KStream.theEmptyStream){
				return KStream.theEmptyStream;
			}
			Flowable flag = null;
			flag=m78066(env.adjoin((Frame)matchresult),globals);
			if (flag == KStream.theEmptyStream) {
				flag = KStream.theEmptyStream;
			}
			else if (flag.isSingletonStream())
			{
				if (flag != Globals.FALSE)
				{
					flag = matchresult;
				}
				else
				{
					flag = KStream.theEmptyStream;
				}
			}
			else
			{
				flag = flag.flatmap(new GenericInternalFunction(this, 57, new System.Object[] { matchresult}));
			}
			return flag;
		}
		public Flowable m78066(Environment env, Globals globals)
		{
			// Applies m77880 to a two-element list: the value of z177879, which z178067 binds, and
			// the result of calling z177881 with no arguments.
			return ((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880)).apply(((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177879)).cross(Compound.consFunc,((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177881)).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc,Compound.nil)), null, globals);
		}

		public Flowable z178067(Sexp exp,Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177879,exp));
			return cframe;
		}

		/// <summary>
		/// Succeeds only for a compound whose functor passes WfeHelper's check against m77860; its
		/// argument list then goes to z178063.
		/// </summary>
		public Flowable m78064(Sexp exp,Frame cframe, Environment env, Globals globals)
		{
			if((exp=((Sexp)WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77860)))!=null){
				return z178063(((Compound)exp).cdr,cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z178063(Compound exp,Frame cframe, Environment env, Globals globals)
		{
			// Arity must be exactly two: for arguments (a b), m77856 is bound to a and z177857 to
			// b; (a) or (a b c) give the empty stream.
			if(exp.Length()==2){
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77856,exp.car));
				exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177857,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Functor check against m77946; the arguments are then matched element by element starting
		/// with m78060.
		/// </summary>
		public Flowable z178061(Sexp exp,Frame cframe, Environment env, Globals globals)
		{
			if((exp=((Sexp)WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77946)))!=null){
				return m78060(((Compound)exp).cdr,cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable m78060(Compound exp,Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list fails, so this position needs at least one element.
			if(exp!=Compound.nil){
				// m78038 matches the head, m78040 guards it, and each surviving frame is
				// flatmapped into continuation 56 with the tail; for (x y), x is tested here and
				// (y) moves on.
				return m78040(m78038(exp.car,cframe, env, globals),env, globals).flatmap(new GenericInternalFunction(this, 56, new System.Object[] { exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Next list position: head matched by z178043, guarded by z178045, tail passed to
		/// continuation 55.
		/// </summary>
		public Flowable m78036(Compound exp,Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil){
				return z178045(z178043(exp.car,cframe, env, globals),env, globals).flatmap(new GenericInternalFunction(this, 55, new System.Object[] { exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Next list position using m78048 and m78050, continuing through 54.
		/// </summary>
		public Flowable z178041(Compound exp,Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil){
				return m78050(m78048(exp.car,cframe, env, globals),env, globals).flatmap(new GenericInternalFunction(this, 54, new System.Object[] { exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Next list position using z178053 and z178055, continuing through 53.
		/// </summary>
		public Flowable m78046(Compound exp,Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil){
				return z178055(z178053(exp.car,cframe, env, globals),env, globals).flatmap(new GenericInternalFunction(this, 53, new System.Object[] { exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}

		public Flowable z178051(Compound exp,Frame cframe, Environment env, Globals globals)
		{
			// Last position: exactly one element must remain, so (x) passes while () and (x y)
			// fail, and no continuation follows.
			if(exp!=Compound.nil && exp.cdr==Compound.nil){
				return z178059(z178057(exp.car,cframe, env, globals),env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard for the final element, evaluated by m78056.
		/// </summary>
		public Flowable z178059(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult==KStream.theEmptyStream){
				return KStream.theEmptyStream;
			}
			Flowable flag = null;
			flag=m78056(env.adjoin((Frame)matchresult),globals);
			if (flag == KStream.theEmptyStream) {
				flag = KStream.theEmptyStream;
			}
			else if (flag.isSingletonStream())
			{
				if (flag != Globals.FALSE)
				{
					flag = matchresult;
				}
				else
				{
					flag = KStream.theEmptyStream;
				}
			}
			else
			{
				// Multi-valued condition results are processed by continuation 52 together with
				// matchresult.
				flag = flag.flatmap(new GenericInternalFunction(this, 52, new System.Object[] { matchresult}));
			}
			return flag;
		}
	}
}
