namespace Zenletia.JLCA.Maps {
}
