-- Bases y tablas que lee y escribe el SQL del codigo, solo con las columnas que usa.
-- Se carga con db/setup.sh; se puede cargar de nuevo sin perder datos.

create database if not exists efact4;
create database if not exists efact_log;
create database if not exists efact_lco;
create database if not exists efact_lrfc;
create database if not exists catdom;
create database if not exists efact0;

-- eComprobante.Graba (lib_ef32), sin base: la conexion de efact4
create table if not exists efact4.comprobantes (
  cm_id int auto_increment primary key,
  cm_emp_id varchar(20),
  cm_tipo varchar(20),
  cm_serie varchar(25),
  cm_folio varchar(40),
  cm_fecha datetime,
  cm_forma_pago text,
  cm_cond_pago text,
  cm_metodo_pago text,
  cm_desc_motivo text,
  cm_moneda varchar(10),
  cm_tipo_cambio decimal(18,6),
  cm_subtotal decimal(18,6),
  cm_descuento decimal(18,6),
  cm_total decimal(18,6),
  cm_emisor_rfc varchar(13),
  cm_emisor_nom text,
  cm_receptor_rfc varchar(13),
  cm_receptor_nom text,
  cm_num_cert varchar(20),
  cm_cert text,
  cm_sello_orig text,
  cm_user varchar(50),
  cm_version varchar(5),
  cm_status varchar(1),
  ti_uuid varchar(36),
  ti_fecha datetime,
  ti_serie varchar(20),
  ti_sello_sat text,
  ff_factura int,
  xa_acuse text,
  xa_fecha datetime
);

-- eRetencion.Graba (lib_rt10)
create table if not exists efact4.retenciones (
  rt_id int auto_increment primary key,
  rt_emp_id varchar(20),
  rt_folio varchar(40),
  rt_fecha datetime,
  rt_clave varchar(5),
  rt_desc text,
  rt_emisor_rfc varchar(13),
  rt_emisor_nom text,
  rt_emisor_curp varchar(18),
  rt_receptor_nacionalidad varchar(10),
  rt_receptor_rfc varchar(13),
  rt_receptor_nom text,
  rt_receptor_curp varchar(18),
  rt_mes_ini int,
  rt_mes_fin int,
  rt_anio int,
  rt_monto_op decimal(18,6),
  rt_monto_grav decimal(18,6),
  rt_monto_exento decimal(18,6),
  rt_monto_reten decimal(18,6),
  rt_hash text,
  rt_num_cert varchar(20),
  rt_status varchar(1),
  rt_ip varchar(50),
  rt_uuid varchar(36),
  rt_fecha_sat datetime,
  rt_serie_sat varchar(20)
);

-- lee_cadena/pon_cadena (lib_ef32, lib_rt10), sin base: la conexion de efact4
create table if not exists efact4.cadenas (
  ca_id int,
  ca_tipo varchar(1),
  ca_cadena text,
  primary key (ca_id, ca_tipo)
);

-- R.LogToDbSimple
create table if not exists efact_log.log3 (
  lg_hora datetime,
  lg_prog varchar(50),
  lg_rfc varchar(20),
  lg_desc text
);

-- R.LogToDb, R.LogToDbAt
create table if not exists efact_log.log4 (
  lg_hora datetime,
  lg_server varchar(50),
  lg_prog varchar(50),
  lg_rfc varchar(20),
  lg_desc text
);

-- R.email2
create table if not exists efact_log.emails (
  em_id int auto_increment primary key,
  em_to text,
  em_from varchar(255),
  em_subject text,
  em_body text
);

create table if not exists efact_log.emails_file (
  ef_id int,
  ef_line int,
  ef_nom_arch varchar(255),
  ef_text longtext,
  primary key (ef_id, ef_line)
);

-- R.ReadLcoCertificate y lco_* (lista de contribuyentes con obligaciones)
create table if not exists efact_lco.cert_validos (
  rv_rfc varchar(13),
  rv_num_cert varchar(20),
  rv_obligaciones varchar(1),
  rv_status varchar(1),
  rv_inicia datetime,
  rv_termina datetime,
  primary key (rv_rfc, rv_num_cert)
);

-- catCfdi33.val_lista_rfc
create table if not exists efact_lrfc.lista_rfc (
  lr_rfc varchar(13) primary key,
  lr_sncf varchar(2),
  lr_subcontratacion varchar(2)
);

-- catCfdi33.get_tc
create table if not exists catdom.tiposcambio (
  tc_moneda1 varchar(3),
  tc_moneda2 varchar(3),
  tc_fecha date,
  tc_valor decimal(18,6),
  primary key (tc_moneda1, tc_moneda2, tc_fecha)
);

-- R.servers_ip, server_ip; R.servidores la lee sin base (conexion de efact0)
create table if not exists efact0.servers (
  svr_num varchar(2) primary key,
  svr_nom varchar(50),
  svr_ip varchar(50),
  svr_tipo varchar(3)
);

-- DOM.valida_cp2 (lib_domicilio): catalogo SAT c_CodigoPostal
create table if not exists catdom.c_CodigoPostal (
  cp_codigo varchar(5) primary key
);
