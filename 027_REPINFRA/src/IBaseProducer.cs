namespace REPINFRA {
}
